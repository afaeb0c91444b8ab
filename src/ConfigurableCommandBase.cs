/*
 * Abstract ribbon command that builds its tooltip text from the command's InternalName, with
 * substitutions keyed by a DialogId that each subclass supplies. BuildCommandText removes a fixed
 * substring from the name, swaps one looked-up value for another or for nothing, and then passes
 * the text through two helpers. Button text, help topic, icon and the transaction-group flag come
 * from shared lookups.
 */
using System.IO;

namespace alleBex
{
    abstract class ConfigurableCommandBase : RibbonCommandBase
    {
        /// <summary>
        /// When skipSuffix is true, the value looked up from DialogId is replaced with an empty
        /// string. Otherwise it is replaced with the result of a second lookup.
        /// </summary>
        internal string BuildCommandText(bool skipSuffix = false)
        {
            string text = StringExtensions.ReplaceAll(InternalName, ParameterIds.GetString(17050), "");
            int val = (int)DialogId;
            string item = RunbookLibrary.Invoke(ref val);
            string item1;
            if (!skipSuffix)
            {
                // val is passed by ref, so it is set again from DialogId before the second lookup
                // reads it.
                val = (int)DialogId;
                item1 = RunbookLibrary.Invoke(ref val);
            }
            else
            {
                item1 = "";
            }
            return StaticInstanceHolder080.Call(IronLedger.Call(StringExtensions.ReplaceAll(text, item, item1), ParameterIds.GetString(4656), ParameterIds.GetString(4653)));
        }

        protected override string ButtonText
        {
            get
            {
                return Holder0303.Invoke();
            }
        }

        protected override string Tooltip
        {
            get
            {
                // A table constant decides whether the tooltip's name text keeps or drops the
                // looked-up suffix.
                return InstanceHolder586.Invoke(StaticHolder0043.Invoke(), BuildCommandText(ConstantTable.GetInt(2008) != 0));
            }
        }

        internal static string HelpLinkUrl
        {
            get;
            set;
        }

        public override string HelpTopic
        {
            get
            {
                return Holder1028.Invoke();
            }
        }

        public override Stream IconResource
        {
            get
            {
                return IconLoader.LoadStream(SingletonHolder343.Invoke(), ParameterIds.GetString(17063));
            }
        }

        /// <summary>
        /// Both lookups in BuildCommandText depend on this value.
        /// </summary>
        protected abstract int DialogId
        {
            get;
        }

        protected override bool UsesTransactionGroup
        {
            get
            {
                return ConstantTable.GetInt(2012) != 0;
            }
        }
    }
}
