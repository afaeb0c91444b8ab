using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;

using Newtonsoft.Json;

namespace alleBex
{
    /// <summary>
    /// Reads images and icons from the assembly's manifest resources, and a few reflection helpers
    /// that copy objects and read constants. A resource that is missing reads as a small blank PNG.
    /// </summary>
    internal static class IconLoader
    {
        private const int PlaceholderSize = 16;

        private static byte[] placeholderPng;

        #region Resource streams

        /// <summary>
        /// The named manifest resource of the assembly, or a blank PNG when there is none.
        /// </summary>
        public static Stream Load(Assembly assembly, string resourceName)
        {
            Stream stream = resourceName == null ? null : assembly.GetManifestResourceStream(resourceName);
            return stream ?? new MemoryStream(GetPlaceholderPng(), false);
        }

        public static Stream LoadStream(Assembly assembly, string resourceName) => Load(assembly, resourceName);

        public static Stream LoadIcon(Assembly assembly, string resourceName) => Load(assembly, resourceName);

        public static Stream LoadResource(Assembly assembly, string resourceName) => Load(assembly, resourceName);

        public static Stream GetResourceStream(Assembly assembly, string resourceName) => Load(assembly, resourceName);

        public static Stream GetStream(Assembly assembly, string resourceName) => Load(assembly, resourceName);

        public static Stream GetResourceImageStream(Assembly assembly, string resourceName) => Load(assembly, resourceName);

        public static Stream LoadPngImageStreamFromResource(Assembly assembly, string resourceName) => Load(assembly, resourceName);

        /// <summary>
        /// A resource of this assembly named by its folder and file name.
        /// </summary>
        public static Stream GetResourceStream(string folder, string resourceName)
        {
            return Load(Assembly.GetExecutingAssembly(), string.Concat(folder, ".", resourceName));
        }

        public static Stream GetIconStream(string folder, string resourceName) => GetResourceStream(folder, resourceName);

        /// <summary>
        /// A resource under this assembly's Resources folder, e.g. alleBex.Resources.Buttons.Name.ico.
        /// </summary>
        public static Stream AssemblyResourceStream(ResourceFolder folder, string resourceName)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            return Load(assembly, string.Concat(assembly.GetName().Name, ".Resources.", folder, ".", resourceName));
        }

        /// <summary>
        /// The icon in the stream, or null when the stream holds no icon.
        /// </summary>
        public static Icon FromStream(Stream stream)
        {
            try
            {
                return new Icon(stream);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        public static Bitmap ToBitmap(Stream stream)
        {
            return new Bitmap(stream);
        }

        /// <summary>
        /// The image of the file, read into memory so the file is not held open.
        /// </summary>
        public static Bitmap PreCache(string path)
        {
            using (var stream = new MemoryStream(File.ReadAllBytes(path)))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        private static byte[] GetPlaceholderPng()
        {
            if (placeholderPng == null)
            {
                using (Bitmap bitmap = new Bitmap(PlaceholderSize, PlaceholderSize))
                using (MemoryStream stream = new MemoryStream())
                {
                    bitmap.Save(stream, ImageFormat.Png);
                    placeholderPng = stream.ToArray();
                }
            }
            return placeholderPng;
        }

        #endregion

        #region Reflection

        /// <summary>
        /// The values of the type's constants of type T.
        /// </summary>
        public static IEnumerable<T> GetConstantValues<T>(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                .Where(field => field.IsLiteral && field.FieldType == typeof(T))
                .Select(field => (T)field.GetRawConstantValue())
                .ToArray();
        }

        public static IEnumerable<T> Load<T>(Type type) => GetConstantValues<T>(type);

        /// <summary>
        /// One instance of each concrete type of the assembly that derives from T; types that
        /// can't be loaded (their fields name an assembly that is not there) can't be made either.
        /// </summary>
        public static IEnumerable<T> LoadInstances<T>(Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                types = exception.Types.Where(type => type != null).ToArray();
            }
            return types
                .Where(type => type.IsSubclassOf(typeof(T)) && !type.IsAbstract && !type.IsInterface && type.GetConstructor(Type.EmptyTypes) != null)
                .Select(type => (T)Activator.CreateInstance(type))
                .ToArray();
        }

        /// <summary>
        /// Copies each readable public property of the source to the target's writable property of
        /// the same name and a compatible type.
        /// </summary>
        public static void CopyProperties<TSource, TTarget>(TSource source, TTarget target)
        {
            foreach (PropertyInfo sourceProperty in typeof(TSource).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PropertyInfo targetProperty = typeof(TTarget).GetProperty(sourceProperty.Name, BindingFlags.Public | BindingFlags.Instance);
                if (!sourceProperty.CanRead || sourceProperty.GetIndexParameters().Length != 0
                    || targetProperty == null || !targetProperty.CanWrite || targetProperty.GetIndexParameters().Length != 0
                    || !targetProperty.PropertyType.IsAssignableFrom(sourceProperty.PropertyType))
                {
                    continue;
                }
                targetProperty.SetValue(target, sourceProperty.GetValue(source));
            }
        }

        public static void Populate<TSource, TTarget>(TSource source, TTarget target) => CopyProperties(source, target);

        /// <summary>
        /// A separate copy made by a JSON round trip; the copy runs its own constructor.
        /// </summary>
        public static T DeepCopy<T>(T item)
        {
            return item == null ? default : (T)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(item), item.GetType());
        }

        public static T Copy<T>(T item) => DeepCopy(item);

        public static T Clone<T>(T item) => DeepCopy(item);

        #endregion
    }
}
