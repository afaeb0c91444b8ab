// Stand-in of DevExpress reporting (reports of bands and labels, report parameters, custom functions) for building and running alleBex without DevExpress.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.Data.Filtering
{
    public interface ICustomFunctionOperator
    {
        string Name { get; }

        object Evaluate(params object[] operands);

        Type ResultType(params Type[] operands);
    }

    public interface ICustomFunctionOperatorBrowsable : ICustomFunctionOperator
    {
        string FunctionCategory { get; }

        string Description { get; }

        int MinOperandCount { get; }

        int MaxOperandCount { get; }

        bool IsValidOperandCount(int count);

        bool IsValidOperandType(int operandIndex, int operandCount, Type type);
    }

    /// <summary>
    /// The registry of the custom functions that report expressions may call.
    /// </summary>
    public abstract class CriteriaOperator
    {
        private static readonly Dictionary<string, ICustomFunctionOperator> CustomFunctions = new Dictionary<string, ICustomFunctionOperator>(StringComparer.OrdinalIgnoreCase);

        internal static void RegisterCustomFunction(ICustomFunctionOperator function)
        {
            CustomFunctions[function.Name] = function;
        }

        public static void RegisterCustomFunctions(IEnumerable<ICustomFunctionOperator> functions)
        {
            foreach (ICustomFunctionOperator function in functions)
            {
                RegisterCustomFunction(function);
            }
        }

        public static ICustomFunctionOperator GetCustomFunction(string functionName)
        {
            CustomFunctions.TryGetValue(functionName, out ICustomFunctionOperator function);
            return function;
        }
    }
}

namespace DevExpress.XtraReports.Expressions
{
    /// <summary>
    /// Base of a function that report expressions may call.
    /// </summary>
    public abstract class ReportCustomFunctionOperatorBase : ICustomFunctionOperatorBrowsable
    {
        public abstract string Name { get; }

        public abstract string FunctionCategory { get; }

        public abstract string Description { get; }

        public abstract int MinOperandCount { get; }

        public abstract int MaxOperandCount { get; }

        public abstract object Evaluate(params object[] operands);

        public abstract Type ResultType(params Type[] operands);

        public abstract bool IsValidOperandCount(int count);

        public abstract bool IsValidOperandType(int operandIndex, int operandCount, Type type);
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public abstract class LookUpSettings
    {
    }

    /// <summary>
    /// Values of a parameter taken from a member of a data source.
    /// </summary>
    public class DynamicListLookUpSettings : LookUpSettings
    {
        public object DataSource { get; set; }

        public string DataMember { get; set; }

        public string ValueMember { get; set; }

        public string DisplayMember { get; set; }
    }

    public class Parameter
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public object Value { get; set; }

        public Type Type { get; set; } = typeof(string);

        public bool Visible { get; set; } = true;

        public bool AllowNull { get; set; }

        public LookUpSettings LookUpSettings { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name] => this.FirstOrDefault(parameter => parameter.Name == name);
    }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// A binding of a property of a report control to an expression; the stand-in evaluates
    /// "[Field]" to the field's value and "?Name" to the parameter's value.
    /// </summary>
    public class ExpressionBinding
    {
        public ExpressionBinding(string propertyName, string expression)
        {
            PropertyName = propertyName;
            Expression = expression;
        }

        public string PropertyName { get; }

        public string Expression { get; }
    }

    public class ExpressionBindingCollection : Collection<ExpressionBinding>
    {
    }

    public abstract class XRControl
    {
        public string Name { get; set; }

        public string Text { get; set; } = string.Empty;

        public float LeftF { get; set; }

        public float TopF { get; set; }

        public float WidthF { get; set; } = 100F;

        public float HeightF { get; set; } = 23F;

        public int Left
        {
            get => (int)LeftF;
            set => LeftF = value;
        }

        public int Top
        {
            get => (int)TopF;
            set => TopF = value;
        }

        public int Width
        {
            get => (int)WidthF;
            set => WidthF = value;
        }

        public int Height
        {
            get => (int)HeightF;
            set => HeightF = value;
        }

        public ExpressionBindingCollection ExpressionBindings { get; } = new ExpressionBindingCollection();
    }

    public class XRLabel : XRControl
    {
    }

    public class XRControlCollection : Collection<XRControl>
    {
    }

    public abstract class Band
    {
        public string Name { get; set; }

        public float HeightF { get; set; } = 100F;

        public XRControlCollection Controls { get; } = new XRControlCollection();
    }

    public class PageHeaderBand : Band
    {
    }

    public class DetailBand : Band
    {
    }

    public class ReportHeaderBand : Band
    {
    }

    public class PageFooterBand : Band
    {
    }

    public class BandCollection : Collection<Band>
    {
    }

    /// <summary>
    /// A report of bands holding labels, laid out from its own XML layout, printed over the rows
    /// of DataSource's DataMember: the page header on each page, the detail band once per row.
    /// </summary>
    public class XtraReport : IDisposable
    {
        public BandCollection Bands { get; } = new BandCollection();

        public ParameterCollection Parameters { get; } = new ParameterCollection();

        public object DataSource { get; set; }

        public string DataMember { get; set; } = string.Empty;

        public string SourceUrl { get; set; }

        public string Name { get; set; }

        public bool RequestParameters { get; set; } = true;

        /// <summary>
        /// Reads a report layout written by SaveLayoutToXml.
        /// </summary>
        public static XtraReport FromFile(string path, bool loadState)
        {
            // Reads only the XML that SaveLayoutToXml writes and ignores loadState. DevExpress's
            // FromFile reads a REPX layout file, which this stub cannot load.
            XElement root = XDocument.Load(path).Root;
            XtraReport report = new XtraReport { Name = (string)root.Attribute("Name"), DataMember = (string)root.Attribute("DataMember") ?? string.Empty };
            foreach (XElement bandElement in root.Elements("Band"))
            {
                Band band;
                switch ((string)bandElement.Attribute("Kind"))
                {
                    case nameof(PageHeaderBand):
                        band = new PageHeaderBand();
                        break;
                    case nameof(ReportHeaderBand):
                        band = new ReportHeaderBand();
                        break;
                    case nameof(PageFooterBand):
                        band = new PageFooterBand();
                        break;
                    default:
                        band = new DetailBand();
                        break;
                }
                band.Name = (string)bandElement.Attribute("Name");
                band.HeightF = (float?)bandElement.Attribute("Height") ?? band.HeightF;
                foreach (XElement labelElement in bandElement.Elements("Label"))
                {
                    XRLabel label = new XRLabel
                    {
                        Name = (string)labelElement.Attribute("Name"),
                        Text = (string)labelElement.Attribute("Text") ?? string.Empty,
                        LeftF = (float?)labelElement.Attribute("Left") ?? 0F,
                        TopF = (float?)labelElement.Attribute("Top") ?? 0F,
                        WidthF = (float?)labelElement.Attribute("Width") ?? 100F,
                        HeightF = (float?)labelElement.Attribute("Height") ?? 23F
                    };
                    foreach (XElement bindingElement in labelElement.Elements("Binding"))
                    {
                        label.ExpressionBindings.Add(new ExpressionBinding((string)bindingElement.Attribute("Property"), (string)bindingElement.Attribute("Expression")));
                    }
                    band.Controls.Add(label);
                }
                report.Bands.Add(band);
            }
            foreach (XElement parameterElement in root.Elements("Parameter"))
            {
                report.Parameters.Add(new Parameter
                {
                    Name = (string)parameterElement.Attribute("Name"),
                    Description = (string)parameterElement.Attribute("Description"),
                    Value = (string)parameterElement.Attribute("Value"),
                    Visible = (bool?)parameterElement.Attribute("Visible") ?? true,
                    AllowNull = (bool?)parameterElement.Attribute("AllowNull") ?? false
                });
            }
            report.SourceUrl = path;
            return report;
        }

        /// <summary>
        /// Writes this stub's own XML of bands, labels, bindings and parameters. DevExpress writes
        /// a REPX layout, and this file cannot stand in for one.
        /// </summary>
        public void SaveLayoutToXml(string path)
        {
            XElement root = new XElement("Report", new XAttribute("Name", Name ?? string.Empty), new XAttribute("DataMember", DataMember ?? string.Empty));
            foreach (Band band in Bands)
            {
                XElement bandElement = new XElement("Band", new XAttribute("Kind", band.GetType().Name), new XAttribute("Name", band.Name ?? string.Empty), new XAttribute("Height", band.HeightF));
                foreach (XRControl control in band.Controls)
                {
                    XElement labelElement = new XElement("Label",
                        new XAttribute("Name", control.Name ?? string.Empty),
                        new XAttribute("Text", control.Text ?? string.Empty),
                        new XAttribute("Left", control.LeftF),
                        new XAttribute("Top", control.TopF),
                        new XAttribute("Width", control.WidthF),
                        new XAttribute("Height", control.HeightF));
                    foreach (ExpressionBinding binding in control.ExpressionBindings)
                    {
                        labelElement.Add(new XElement("Binding", new XAttribute("Property", binding.PropertyName), new XAttribute("Expression", binding.Expression)));
                    }
                    bandElement.Add(labelElement);
                }
                root.Add(bandElement);
            }
            foreach (Parameter parameter in Parameters)
            {
                root.Add(new XElement("Parameter",
                    new XAttribute("Name", parameter.Name ?? string.Empty),
                    new XAttribute("Description", parameter.Description ?? string.Empty),
                    new XAttribute("Value", parameter.Value?.ToString() ?? string.Empty),
                    new XAttribute("Visible", parameter.Visible),
                    new XAttribute("AllowNull", parameter.AllowNull)));
            }
            new XDocument(root).Save(path);
        }

        /// <summary>
        /// Asks for the visible parameters (when RequestParameters is on), then shows the printed
        /// report in a print preview.
        /// </summary>
        public void ShowPreviewDialog()
        {
            if (RequestParameters && !AskParameters())
            {
                return;
            }
            using (PrintDocument document = CreateDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = document })
            {
                dialog.ShowDialog();
            }
        }

        private bool AskParameters()
        {
            Parameter[] visible = Parameters.Where(parameter => parameter.Visible).ToArray();
            if (visible.Length == 0)
            {
                return true;
            }
            using (Form form = new Form { Text = Name ?? string.Empty, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(360, 40 + visible.Length * 28), MinimizeBox = false, MaximizeBox = false })
            {
                List<TextBox> boxes = new List<TextBox>();
                for (int i = 0; i < visible.Length; i++)
                {
                    form.Controls.Add(new Label { Text = visible[i].Description ?? visible[i].Name, Location = new Point(8, 10 + i * 28), Size = new Size(140, 20) });
                    TextBox box = new TextBox { Text = visible[i].Value?.ToString() ?? string.Empty, Location = new Point(150, 8 + i * 28), Size = new Size(200, 20) };
                    boxes.Add(box);
                    form.Controls.Add(box);
                }
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(194, form.ClientSize.Height - 30) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, form.ClientSize.Height - 30) };
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                for (int i = 0; i < visible.Length; i++)
                {
                    // Every entered value is kept as a string, or as null, whatever the
                    // parameter's Type. DevExpress converts the value to that type.
                    visible[i].Value = boxes[i].Text.Length == 0 && visible[i].AllowNull ? null : boxes[i].Text;
                }
                return true;
            }
        }

        private IList GetRows()
        {
            return ListSourceHelper.GetList(DataSource, string.IsNullOrEmpty(DataMember) ? null : DataMember) ?? Array.Empty<object>();
        }

        /// <summary>
        /// The value of a label: its "Text" binding evaluated against the row, or its text.
        /// </summary>
        internal string GetText(XRControl control, object row)
        {
            ExpressionBinding binding = control.ExpressionBindings.FirstOrDefault(b => b.PropertyName == "Text");
            return binding == null ? control.Text : Convert.ToString(Evaluate(binding.Expression.Trim(), row));
        }

        /// <summary>
        /// Evaluates "[Field]", "?Parameter", 'text', a number, or a call of a registered custom
        /// function whose operands are such expressions.
        /// </summary>
        private object Evaluate(string expression, object row)
        {
            // Only these forms are understood. Operators and built-in functions of the DevExpress
            // expression language are not evaluated: "[A] + 1" comes back as that same text.
            Match field = Regex.Match(expression, @"^\[(?<name>[^\]]+)\]$");
            if (field.Success)
            {
                return ListSourceHelper.GetValue(row, field.Groups["name"].Value);
            }
            if (expression.StartsWith("?", StringComparison.Ordinal))
            {
                return Parameters[expression.Substring(1)]?.Value;
            }
            Match call = Regex.Match(expression, @"^(?<name>\w+)\((?<args>.*)\)$");
            ICustomFunctionOperator function = call.Success ? CriteriaOperator.GetCustomFunction(call.Groups["name"].Value) : null;
            if (function != null)
            {
                string args = call.Groups["args"].Value.Trim();
                object[] operands = args.Length == 0
                    ? Array.Empty<object>()
                    : Regex.Split(args, @",(?=(?:[^']*'[^']*')*[^']*$)").Select(arg => Evaluate(arg.Trim(), row)).ToArray();
                return function.Evaluate(operands);
            }
            if (double.TryParse(expression, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double number))
            {
                return number;
            }
            return expression.Trim('\'');
        }

        private PrintDocument CreateDocument()
        {
            IList rows = GetRows();
            Band[] headers = Bands.Where(band => band is PageHeaderBand).ToArray();
            Band[] details = Bands.Where(band => band is DetailBand).ToArray();
            int nextRow = 0;
            PrintDocument document = new PrintDocument { DocumentName = Name ?? SourceUrl ?? string.Empty };
            document.BeginPrint += (sender, e) => nextRow = 0;
            document.PrintPage += (sender, e) =>
            {
                Rectangle bounds = e.MarginBounds;
                float y = bounds.Top;
                using (Font font = new Font(FontFamily.GenericSansSerif, 8F))
                {
                    void DrawBand(Band band, object row)
                    {
                        foreach (XRControl control in band.Controls)
                        {
                            RectangleF area = new RectangleF(bounds.Left + control.LeftF, y + control.TopF, control.WidthF, control.HeightF);
                            e.Graphics.DrawString(GetText(control, row), font, Brushes.Black, area);
                        }
                        y += band.HeightF;
                    }
                    foreach (Band header in headers)
                    {
                        DrawBand(header, null);
                    }
                    float detailHeight = Math.Max(1F, details.Sum(band => band.HeightF));
                    while (nextRow < rows.Count && y + detailHeight <= bounds.Bottom)
                    {
                        object row = rows[nextRow++];
                        foreach (Band detail in details)
                        {
                            DrawBand(detail, row);
                        }
                    }
                }
                e.HasMorePages = nextRow < rows.Count && details.Length > 0;
            };
            return document;
        }

        /// <summary>
        /// Does nothing in this stub. In DevExpress, XtraReport is a component whose Dispose frees
        /// its resources.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Edits a report's labels: the bands and their labels in a tree, the selected label's
    /// settings in a property grid; Save writes the layout to the report's SourceUrl.
    /// </summary>
    public class ReportDesignTool : IDisposable
    {
        public ReportDesignTool(XtraReport report)
        {
            Report = report;
        }

        public XtraReport Report { get; }

        public void ShowDesignerDialog()
        {
            using (Form form = new Form { Text = Report.SourceUrl ?? Report.Name ?? string.Empty, Size = new Size(700, 500), StartPosition = FormStartPosition.CenterScreen })
            {
                TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 250, HideSelection = false };
                PropertyGrid properties = new PropertyGrid { Dock = DockStyle.Fill };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
                Button close = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
                Button save = new Button { Text = "Save" };
                save.Click += (sender, e) =>
                {
                    if (!string.IsNullOrEmpty(Report.SourceUrl))
                    {
                        Report.SaveLayoutToXml(Report.SourceUrl);
                    }
                };
                buttons.Controls.Add(close);
                buttons.Controls.Add(save);
                foreach (Band band in Report.Bands)
                {
                    TreeNode bandNode = tree.Nodes.Add(band.GetType().Name);
                    bandNode.Tag = band;
                    foreach (XRControl control in band.Controls)
                    {
                        bandNode.Nodes.Add(new TreeNode(string.IsNullOrEmpty(control.Text) ? control.ExpressionBindings.FirstOrDefault()?.Expression ?? control.GetType().Name : control.Text) { Tag = control });
                    }
                }
                tree.ExpandAll();
                tree.AfterSelect += (sender, e) => properties.SelectedObject = e.Node.Tag;
                form.Controls.Add(properties);
                form.Controls.Add(tree);
                form.Controls.Add(buttons);
                form.CancelButton = close;
                form.ShowDialog();
            }
        }

        public void Dispose()
        {
        }
    }
}
