/*
 * Rewrites or blanks a Windows Forms control's text through RevitExtensions, with a document and
 * unit settings fixed at construction. Each handler casts the event sender to a control and reads
 * its text. RefreshAll runs them in a fixed order: format the text, blank it if its parsed value
 * equals one constant, then blank it if the value is below another.
 */
using Autodesk.Revit.DB;
using alleBex;
using System;
using System.Windows.Forms;
namespace alleBex
{
    internal class UnitFieldHandler
    {
        private readonly Document document;

        private readonly UnitSettings unit;

        public UnitFieldHandler(Document document, UnitSettings unit)
        {
            this.document = document;
            this.unit = unit;
        }

        public Document Document
        {
            get
            {
                return this.document;
            }
        }

        public UnitSettings Unit
        {
            get
            {
                return this.unit;
            }
        }

        /// <summary>
        /// Empty text is skipped, so FormatValue never gets a blank string; its last argument is a
        /// flag read from ConstantTable.
        /// </summary>
        public void ApplyFormatting(object sender, EventArgs e)
        {
            Control control = ControlCast.Cast(sender);
            if (!StringExtensions.IsNullOrEmpty(InstanceHolder0184.GetText(control)))
            {
                ContextHolder034.SetText(control, RevitExtensions.FormatValue(InstanceHolder0184.GetText(control), StateHolder63.GetDocument(this), Token092.GetUnit(this), ConstantTable.GetInt32(44280) != 0));
            }
        }

        /// <summary>
        /// When called from RefreshAll, this parses the text after ApplyFormatting has set it.
        /// </summary>
        public void ClearWhenEqual(object sender, EventArgs e)
        {
            Control control = ControlCast.Cast(sender);
            if (RevitExtensions.ParseDisplayValue(InstanceHolder0184.GetText(control), StateHolder63.GetDocument(this), Token092.GetUnit(this)) == ConstantTable.GetDouble(44284))
            {
                ContextHolder034.SetText(control, "");
            }
        }

        /// <summary>
        /// The strict less-than leaves a value exactly equal to the constant unchanged.
        /// </summary>
        public void ClearWhenBelow(object sender, EventArgs e)
        {
            Control control = ControlCast.Cast(sender);
            if (RevitExtensions.ParseDisplayValue(InstanceHolder0184.GetText(control), StateHolder63.GetDocument(this), Token092.GetUnit(this)) < ConstantTable.GetDouble(44292))
            {
                ContextHolder034.SetText(control, "");
            }
        }

        public void RefreshAll(object sender, EventArgs e)
        {
            this.ApplyFormatting(sender, e);
            this.ClearWhenEqual(sender, e);
            this.ClearWhenBelow(sender, e);
        }
    }
}
