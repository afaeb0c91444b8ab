/*
 * Maps numeric ids to images. Each public property asks ParameterIds.GetString for a resource
 * name. The private GetImage helper passes that name, along with the object from
 * SingletonHolder343.GetInstance(), to IconLoader.LoadResource, then gives the result to
 * ImageFactory.Create. The class holds no state, so the properties can be read in any order and
 * none depends on another having been read first. Every property is expression-bodied, so each
 * read runs the whole lookup chain again rather than returning a stored Image.
 */
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;

namespace alleBex
{
    /// <summary>
    /// Contains static properties for the embedded image resources.
    /// </summary>
    internal static class ImageResources
    {
        /// <summary>
        /// The calls run from the inside out: GetInstance first, then LoadResource with that
        /// instance and the name, then Create on what LoadResource returns. Nothing here catches an
        /// exception, so a failure at any step reaches the caller of the property that was read.
        /// </summary>
        static Image GetImage(string resourceName)
            => ImageFactory.Create(IconLoader.LoadResource(SingletonHolder343.GetInstance(), resourceName));

        /// <summary>
        /// Each property's numeric suffix matches the id it passes to GetString, for example
        /// Image58495 asks for string 58495. When adding or editing an entry, keep the two numbers
        /// equal so the name still shows which id it reads.
        /// </summary>
        public static Image Image58495 => GetImage(ParameterIds.GetString(58495));

        public static Image Image58532 => GetImage(ParameterIds.GetString(58532));

        public static Image Image58561 => GetImage(ParameterIds.GetString(58561));

        public static Image Image58590 => GetImage(ParameterIds.GetString(58590));

        public static Image Image58619 => GetImage(ParameterIds.GetString(58619));

        public static Image Image58646 => GetImage(ParameterIds.GetString(58646));

        public static Image Image58679 => GetImage(ParameterIds.GetString(58679));

        public static Image Image58716 => GetImage(ParameterIds.GetString(58716));

        public static Image Image58733 => GetImage(ParameterIds.GetString(58733));

        public static Image Image58756 => GetImage(ParameterIds.GetString(58756));

        public static Image Image58791 => GetImage(ParameterIds.GetString(58791));

        public static Image Image58818 => GetImage(ParameterIds.GetString(58818));

        public static Image Image58865 => GetImage(ParameterIds.GetString(58865));

        public static Image Image58880 => GetImage(ParameterIds.GetString(58880));

        public static Image Image58909 => GetImage(ParameterIds.GetString(58909));

        public static Image Image58930 => GetImage(ParameterIds.GetString(58930));

        public static Image Image58965 => GetImage(ParameterIds.GetString(58965));

        public static Image Image58992 => GetImage(ParameterIds.GetString(58992));

        public static Image Image59013 => GetImage(ParameterIds.GetString(59013));

        public static Image Image59050 => GetImage(ParameterIds.GetString(59050));

        public static Image Image59097 => GetImage(ParameterIds.GetString(59097));

        /// <summary>
        /// Reading the same property twice, as in Image59097 in a paint loop, runs GetInstance,
        /// GetString, LoadResource and Create again each time. A caller that needs one image
        /// repeatedly can read it once and keep the reference.
        /// </summary>
        public static Image Image59138 => GetImage(ParameterIds.GetString(59138));

        public static Image Image59171 => GetImage(ParameterIds.GetString(59171));

        public static Image Image59206 => GetImage(ParameterIds.GetString(59206));

        public static Image Image59245 => GetImage(ParameterIds.GetString(59245));

        public static Image Image59262 => GetImage(ParameterIds.GetString(59262));

        public static Image Image59317 => GetImage(ParameterIds.GetString(59317));

        public static Image Image59362 => GetImage(ParameterIds.GetString(59362));

        public static Image Image59405 => GetImage(ParameterIds.GetString(59405));

        public static Image Image59442 => GetImage(ParameterIds.GetString(59442));

        public static Image Image59477 => GetImage(ParameterIds.GetString(59477));

        public static Image Image59506 => GetImage(ParameterIds.GetString(59506));

        public static Image Image59523 => GetImage(ParameterIds.GetString(59523));

        public static Image Image59544 => GetImage(ParameterIds.GetString(59544));

        public static Image Image59583 => GetImage(ParameterIds.GetString(59583));

        public static Image Image59616 => GetImage(ParameterIds.GetString(59616));

        public static Image Image59651 => GetImage(ParameterIds.GetString(59651));

        public static Image Image59676 => GetImage(ParameterIds.GetString(59676));

        public static Image Image59697 => GetImage(ParameterIds.GetString(59697));

        /// <summary>
        /// Every property has the same shape and differs only in its id. Changing how all images
        /// are loaded therefore means changing GetImage alone, not each entry.
        /// </summary>
        public static Image Image59712 => GetImage(ParameterIds.GetString(59712));

        public static Image Image59741 => GetImage(ParameterIds.GetString(59741));

        public static Image Image59776 => GetImage(ParameterIds.GetString(59776));

        public static Image Image59805 => GetImage(ParameterIds.GetString(59805));

        public static Image Image59840 => GetImage(ParameterIds.GetString(59840));

        public static Image Image59863 => GetImage(ParameterIds.GetString(59863));

        public static Image Image59900 => GetImage(ParameterIds.GetString(59900));

        public static Image Image59937 => GetImage(ParameterIds.GetString(59937));

        public static Image Image59964 => GetImage(ParameterIds.GetString(59964));

        public static Image Image59999 => GetImage(ParameterIds.GetString(59999));

        public static Image Image60030 => GetImage(ParameterIds.GetString(60030));

        public static Image Image60057 => GetImage(ParameterIds.GetString(60057));

        public static Image Image60074 => GetImage(ParameterIds.GetString(60074));

        public static Image Image60105 => GetImage(ParameterIds.GetString(60105));

        public static Image Image60136 => GetImage(ParameterIds.GetString(60136));

        public static Image Image60163 => GetImage(ParameterIds.GetString(60163));

        public static Image Image60194 => GetImage(ParameterIds.GetString(60194));

        public static Image Image60211 => GetImage(ParameterIds.GetString(60211));

        /// <summary>
        /// The 58 properties run in ascending id order from 58495 to 60244. Keeping new entries in
        /// that order makes a skipped or repeated id easy to spot; a repeated property name would
        /// not compile.
        /// </summary>
        public static Image Image60244 => GetImage(ParameterIds.GetString(60244));
    }
}
