using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    /// <summary>
    /// Creates grid binders and names the properties of bound items. A property's display name is
    /// the caption of the grid column registered for it, so messages use the text that the user
    /// sees in the column header.
    /// </summary>
    internal static class GridBinder
    {
        private static readonly Dictionary<Type, Dictionary<string, string>> ColumnCaptions = new Dictionary<Type, Dictionary<string, string>>();

        #region Binders

        public static ColumnGridBinder<T> Bind<T>(this ColumnView view, Document document = null, bool hasGridStates = true,
            Control parentControl = null, bool inDockPane = false, bool showRevert = true) where T : new()
        {
            return new ColumnGridBinder<T>(view, document, hasGridStates, parentControl, inDockPane, showRevert);
        }

        public static ColumnGridBinder<T> Create<T>(ColumnView view, Document document = null, bool hasGridStates = true,
            Control parentControl = null, bool inDockPane = false, bool showRevert = true) where T : new()
        {
            return Bind<T>(view, document, hasGridStates, parentControl, inDockPane, showRevert);
        }

        public static ColumnGridBinder<T> CreateBinder<T>(ColumnView view, Document document = null, bool hasGridStates = true,
            Control parentControl = null, bool inDockPane = false, bool showRevert = true) where T : new()
        {
            return Bind<T>(view, document, hasGridStates, parentControl, inDockPane, showRevert);
        }

        public static ColumnGridBinder<T> SetupDataSource<T>(ColumnView view, Document document = null, bool hasGridStates = true,
            Control parentControl = null, bool inDockPane = false, bool showRevert = true) where T : new()
        {
            return Bind<T>(view, document, hasGridStates, parentControl, inDockPane, showRevert);
        }

        #endregion

        #region Columns

        public static void RegisterColumn<T>(string fieldName, string caption)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                return;
            }
            if (!ColumnCaptions.TryGetValue(typeof(T), out Dictionary<string, string> captions))
            {
                captions = new Dictionary<string, string>();
                ColumnCaptions[typeof(T)] = captions;
            }
            captions[fieldName] = caption;
        }

        public static void RegisterColumn<T>(GridColumn column)
        {
            RegisterColumn<T>(column.FieldName, column.Caption);
        }

        /// <summary>
        /// The unbound column type that holds values of TValue.
        /// </summary>
        public static UnboundColumnType ResolveUnboundType<TValue>()
        {
            Type type = Nullable.GetUnderlyingType(typeof(TValue)) ?? typeof(TValue);
            if (type == typeof(bool))
            {
                return UnboundColumnType.Boolean;
            }
            if (type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte))
            {
                return UnboundColumnType.Integer;
            }
            if (type == typeof(double) || type == typeof(float) || type == typeof(decimal))
            {
                return UnboundColumnType.Decimal;
            }
            if (type == typeof(DateTime))
            {
                return UnboundColumnType.DateTime;
            }
            if (type == typeof(string))
            {
                return UnboundColumnType.String;
            }
            return UnboundColumnType.Object;
        }

        #endregion

        #region Members

        /// <summary>
        /// The property that the expression reads, with a getter and (for a writable property) a
        /// setter.
        /// </summary>
        public static (PropertyInfo, Func<T, TValue>, Action<T, TValue>) GetAccessors<T, TValue>(Expression<Func<T, TValue>> expression)
        {
            Expression body = expression.Body;
            if (body is UnaryExpression unary && unary.NodeType == ExpressionType.Convert)
            {
                body = unary.Operand;
            }
            PropertyInfo property = (body as MemberExpression)?.Member as PropertyInfo;
            if (property == null)
            {
                throw new ArgumentException(expression.ToString(), nameof(expression));
            }
            Action<T, TValue> setter = null;
            if (property.CanWrite)
            {
                setter = (item, value) => property.SetValue(item, value);
            }
            return (property, expression.Compile(), setter);
        }

        public static (PropertyInfo, Func<T, TValue>, Action<T, TValue>) ParseMember<T, TValue>(Expression<Func<T, TValue>> expression)
        {
            return GetAccessors(expression);
        }

        /// <summary>
        /// The caption of the column registered for the property, else its DisplayName or Display
        /// attribute, else its name.
        /// </summary>
        public static string GetDisplayName<T, TValue>(T item, Expression<Func<T, TValue>> expression)
        {
            PropertyInfo property = GetAccessors(expression).Item1;
            if (ColumnCaptions.TryGetValue(typeof(T), out Dictionary<string, string> captions)
                && captions.TryGetValue(property.Name, out string caption) && !string.IsNullOrEmpty(caption))
            {
                return caption;
            }
            string displayName = property.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName
                ?? property.GetCustomAttribute<DisplayAttribute>()?.GetName();
            return string.IsNullOrEmpty(displayName) ? property.Name : displayName;
        }

        public static string GetDisplayText<T, TValue>(T item, Expression<Func<T, TValue>> expression) => GetDisplayName(item, expression);

        public static string PlaceHolder<T, TValue>(T item, Expression<Func<T, TValue>> expression) => GetDisplayName(item, expression);

        public static string GenerateLambda<T, TValue>(T item, Expression<Func<T, TValue>> expression) => GetDisplayName(item, expression);

        public static string Bind<T, TValue>(T item, Expression<Func<T, TValue>> expression) => GetDisplayName(item, expression);

        #endregion
    }
}
