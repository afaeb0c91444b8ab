/*
 * Lets the user pick Revit elements through a predicate-based selection filter and collects the
 * distinct spool names read from them. After a confirmation that lists those names, it builds a
 * SheetRecord for each name inside RunInTransaction on the active document, tries to set its sheet
 * number and checks its assemblies. The Result depends on where it stops: a failed pick, an empty
 * list or declined prompt, or completion.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleBex { [RegenerationAttribute(RegenerationOption.Manual)]
[TransactionAttribute(TransactionMode.Manual)]
    class AllebexRibbonCommand : RibbonCommandBase
    {
        protected override string ButtonText => Holder0192.Get();

        protected override string Tooltip => TooltipText.Get();

        internal static string HelpLinkUrl { get; set; }

        public override string HelpTopic => InstanceHolder11811.Get();

        public override Stream IconResource => IconLoader.LoadStream(SingletonHolder343.Get(), ParameterIds.GetString(22542));

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elementSet)
        {
            UIDocument uidocument = ValueHolder079.Invoke(StaticHolder053.Invoke(commandData));
            Document document = StaticHolder1332.Invoke(uidocument);
            // The factory sizes the array from a table value; only the entry at slot is replaced
            // here, and the rest stay as the factory made them.
            Predicate<Element>[] predicates = ElementPredicateArrayFactory.CreateElementPredicateArray(ConstantTable.GetInt(3864));
            int slot = ConstantTable.GetInt(3868);
            predicates[slot] = delegate (Element element)
            {
                // Null elements are checked first so that SpoolNameReader.GetName is never called on
                // null.
                if (element != null && Sentinel054.Get(element))
                {
                    // Accepts an element when the emptiness of its spool name matches the table
                    // flag, so this one filter can select either named or unnamed spools.
                    return (StringExtensions.IsNullOrEmpty(SpoolNameReader.GetName(element)) ? 1 : 0) == ConstantTable.GetInt(70176);
                }
                return ConstantTable.GetInt(70180) != 0;
            };
            IEnumerable<Element> elements;
            Result result;
            if (SelectionFilterExtensions.TryPickElements(new PredicateSelectionFilter(predicates), uidocument, ConstantTable.GetInt(3872) != 0, Sentinel051.Get(), out elements, null, ConstantTable.GetInt(3876) != 0, ConstantTable.GetInt(3880) != 0))
            {
                // Distinct keeps one entry per spool name, so several picked elements from the
                // same spool produce a single record.
                string[] names = elements.Select<Element, string>(SpoolNameReader.GetName).Distinct<string>().ToArray<string>();
                // An empty name list skips the prompt because of short-circuiting.
                if (!CollectionHelper.IsNullOrEmpty<string>(names) && Logger.Confirm(InstanceHolder586.Get(InstanceHolder0956.Get(), QueryHelpers.Join(names, ParameterIds.GetString(4089))), InternalName))
                {
                    RevitExtensions.RunInTransaction(document, InternalName, delegate
                    {
                        // The start index and the step both come from ConstantTable, so which
                        // names are visited depends on those values.
                        for (int n = ConstantTable.GetInt(70184); n < (int)ArrayHelper.GetLength(names); n += ConstantTable.GetInt(70196))
                        {
                            string text = names[n];
                            SheetRecord record = new SheetRecord();
                            SingletonHolder10.Invoke(record, text);
                            record.TrySetSheetNumber(ConstantTable.GetInt(70188) != 0);
                            record.CheckAssemblies(null, ConstantTable.GetInt(70192) != 0);
                        }
                    });
                    result = (Result)ConstantTable.GetInt(3892);
                }
                else
                {
                    result = (Result)ConstantTable.GetInt(3888);
                }
            }
            else
            {
                // Reached when the pick does not complete, so no transaction is started.
                result = (Result)ConstantTable.GetInt(3884);
            }
            return result;
        }
    }
}
