/*
 * Runs a ribbon command that analyses elements selected in the active document, then colours and
 * sketches the resulting runs in the active view. It first reads six distances, either from
 * defaults or, when a modifier key is held, from input boxes; any cancelled or unparsable entry
 * ends the command as failed. The user then picks one of three display options, and all model
 * changes happen inside a single manual transaction. Local functions share the document and view
 * captured at the start and draw model curves on new sketch planes, colouring each one through
 * view overrides.
 */
using System.IO;

namespace alleBex
{
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;
    using DevExpress.XtraEditors;
    using Color = System.Drawing.Color;

    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for this command, so ExecuteCommand
    /// must start and commit its own before it creates any model curves.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ViewGridCommand : RibbonCommandBase
    {
        protected override string ButtonText => InstanceHolder1.Get();
        protected override string Tooltip => SingletonHolder0762.Get();
        public override string HelpTopic => null;
        public override Stream IconResource =>
            IconLoader.Load(SingletonHolder343.Get(), ParameterIds.GetString(113003));
        /// <summary>
        /// Read as a flag: any nonzero table value turns development mode on.
        /// </summary>
        internal override bool IsDevelopmentMode
        {
            get { return ConstantTable.GetInt(26032) != 0; }
        }


        /// <summary>
        /// Returns Failed if any distance lookup yields null, Cancelled if the option dialog is
        /// dismissed, and Succeeded only after the transaction commits.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message,
            ElementSet elements)
        {
            UIDocument uiDocument = commandData.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            View view = uiDocument.ActiveView;
            // Captured by LookupDouble: when false, every distance falls back to its default and
            // no input box appears.
            bool promptForValues = ColumnEditorBinder.IsModifierKeyPressed(uiDocument);

            double? min;
            double spacing1, spacing2, spacing3, limit1, limit2, limit3;
            // Each lookup runs only if the previous one produced a value, so the first cancelled
            // or unparsable entry stops the chain and no later prompt is shown.
            min = LookupDouble(FontLoader.Get(), ConstantTable.GetDouble(26036));
            if (min.HasValue)
            {
                spacing1 = min.Value;
                min = LookupDouble(GorgeHolder.Get(), ConstantTable.GetDouble(26044));
                if (min.HasValue)
                {
                    spacing2 = min.Value;
                    min = LookupDouble(SentinelHolder1002.Get(), ConstantTable.GetDouble(26052));
                    if (min.HasValue)
                    {
                        spacing3 = min.Value;
                        min = LookupDouble(StaticHolder1192.Get(), ConstantTable.GetDouble(26060));
                        if (min.HasValue)
                        {
                            limit1 = min.Value;
                            min = LookupDouble(SingletonHolder1089.Get(), ConstantTable.GetDouble(26068));
                            if (min.HasValue)
                            {
                                limit2 = min.Value;
                                min = LookupDouble(StaticHolder041.Get(), ConstantTable.GetDouble(26076));
                                if (min.HasValue)
                                {
                                    limit3 = min.Value;
                                }
                                else
                                {
                                    return Result.Failed;
                                }
                            }
                            else
                            {
                                return Result.Failed;
                            }
                        }
                        else
                        {
                            return Result.Failed;
                        }
                    }
                    else
                    {
                        return Result.Failed;
                    }
                }
                else
                {
                    return Result.Failed;
                }
            }
            else
            {
                return Result.Failed;
            }


            // The dictionary maps each label to itself, so the chosen value can be compared
            // directly with the holder strings below; two equal labels would make ToDictionary
            // throw.
            string[] strings = new string[] { StaticHolder028.Get(), Holder0886.Get(), SilverSpindle.Get() };
            string option = ColumnEditorBinder.ShowChoiceByKey<string>(strings.ToDictionary(s => s, s => s),
                ResourceSource.MainWindow, null, null, StaticHolder0232.Get(), InternalName, Holder0886.Get(), null);
            if (option == null)
            {
                return Result.Cancelled;
            }

            var transaction = new Transaction(document, InternalName);
            try
            {
                transaction.Start();

                // The three spacings go into SpacingSettings for the analyzer's source, while the
                // three limits are passed separately to ConfigureLimits.
                ConnectivityAnalyzer analyzer = new ConnectivityAnalyzer(commandData.Application.ActiveUIDocument.Document,
                        ConstantTable.GetInt(26108) != 0)
                    .SelectElements(SelectionPromptHolder.Get(), SelectionFilterHolder2.SelectionFilter)
                    .AddBranchByDirection(SingletonHolder110.Get())
                    .WithSource(new SpacingSettings((ConnectorAnchorMode)ConstantTable.GetInt(26112), spacing1,
                        spacing2, spacing3, ConstantTable.GetInt(26116) != 0));
                // DrawFacePlanes is handed over as a delegate; it captures document and view from
                // this call.
                analyzer.ConfigureLimits(limit1, limit2, limit3, DrawFacePlanes);
                analyzer.Execute(ElementPredicateHolder.ElementPredicate);

                // One hue per branch. If the step total were 360 and there were 4 branches, the
                // step would be 90 and the hue would advance by 90 before each branch is coloured.
                if (option == Holder0886.Get())
                {
                    int hue = ConstantTable.GetInt(26120);
                    // With zero branches the division gives infinity or NaN, but the loop then
                    // never runs, so the value goes unused.
                    double step = ConstantTable.GetDouble(26124) / analyzer.ResultBranches.Length;
                    foreach (RunLine run in analyzer.ResultBranches)
                    {
                        RevitExtensions.ApplyColorOverride(view,
                            run.Runs.SelectMany(l => l.Elements.Select(s => s.Element)),
                            NextColor(ref hue, step), null, ConstantTable.GetInt(26136),
                            ConstantTable.GetInt(26140) != 0);
                    }
                }
                else if (option == SilverSpindle.Get())
                {
                    // Any choice other than the two compared here leaves element colours
                    // untouched; only the outlines below are drawn.
                    foreach (RunLine run in analyzer.ResultBranches)
                    {
                        // The hue restarts for every branch, so the lines of each branch step
                        // through the same sequence of colours.
                        int hue = ConstantTable.GetInt(26152);
                        double step = ConstantTable.GetDouble(26156) / run.Runs.Length;
                        foreach (LineElements line in run.Runs)
                        {
                            RevitExtensions.ApplyColorOverride(view, line.Elements.Select(s => s.Element),
                                NextColor(ref hue, step), null, ConstantTable.GetInt(26168),
                                ConstantTable.GetInt(26172) != 0);
                        }
                    }
                }

                // Drawn for every option: each line gets a segment plus the two-triangle marker in
                // one colour, and each run gets its own line and marker in a second colour.
                foreach (RunLine run in analyzer.ResultBranches)
                {
                    foreach (LineElements line in run.Runs)
                    {
                        var frame = RevitExtensions.GetConnectorFrame(line.Elements.First().ConnectorInRunDirection);
                        DrawLineSegment(line.Line, Holder63.Get());
                        DrawQuad(frame.Item3, frame.Item2, line.Line, Holder63.Get());
                    }

                    // The run marker is oriented by the connector frame of the first element of
                    // its first line.
                    var runFrame = RevitExtensions.GetConnectorFrame(run.Runs.First().Elements.First().ConnectorInRunDirection);
                    DrawLineSegment(run.Line, InstanceHolder0443.Get());
                    DrawQuad(runFrame.Item3, runFrame.Item2, run.Line, InstanceHolder0443.Get());
                }

                // Reached only if no call above threw; an exception skips Commit and goes straight
                // to disposal.
                transaction.Commit();
                return Result.Succeeded;
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }

            // The input box is prefilled with the default formatted through the document's units,
            // and the typed text is parsed back the same way. Returns null when the box is closed
            // without text or the text does not parse.
            double? LookupDouble(string key, double defaultValue)
            {
                if (!promptForValues || StringExtensions.IsNullOrEmpty(key))
                {
                    return defaultValue;
                }

                string text = StringCaster.AsString(XtraInputBox.Show(new XtraInputBoxArgs(ResourceSource.MainWindow,
                    key, InternalName,
                    RevitExtensions.FormatValue(defaultValue, document, SelfHolder80.Get(),
                        ConstantTable.GetInt(75244) != 0))));
                if (text != null &&
                    RevitExtensions.TryParseDisplayValue(text, document, SelfHolder80.Get(), out double value))
                {
                    return value;
                }

                return null;
            }

            // Sketches three sets of rectangles for a cluster: front items on a plane shifted
            // along the cluster direction by one factor, back items on a plane shifted by the
            // product of two factors, and the overall bounds on the cluster plane itself.
            void DrawFacePlanes(PlacementContext context)
            {
                ElementCluster cluster = context.Placement;
                Plane front = Plane.CreateByOriginAndBasis(
                    cluster.Plane.Origin + cluster.Direction * ConstantTable.GetDouble(75248),
                    cluster.Plane.XVec, cluster.Plane.YVec);
                Plane back = Plane.CreateByOriginAndBasis(
                    cluster.Plane.Origin + cluster.Direction * ConstantTable.GetDouble(75256) *
                    ConstantTable.GetDouble(75264),
                    cluster.Plane.XVec, cluster.Plane.YVec);
                OpaqueComparableType layout = cluster.AreaInformation;
                DrawCurves(front, layout.FrontItems, InstanceHolder0443.Get());
                DrawCurves(back, layout.BackItems, SelfHolder44.Get());
                DrawCurves(cluster.Plane, CollectionHelper.ToEnumerable<NestedElement>(layout.Overall),
                    Holder0652.Get());
            }

            // Builds four points set back from one end of the line along its direction, two offset
            // along plus and minus first and two along plus and minus second, then draws two
            // triangles that share that end point.
            void DrawQuad(XYZ first, XYZ second, Line line, Color color)
            {
                XYZ direction = line.Direction;
                XYZ tip = line.GetEndPoint(ConstantTable.GetInt(75272));
                XYZ a = tip - direction * ConstantTable.GetDouble(75276) + -first * ConstantTable.GetDouble(75284);
                XYZ b = tip - direction * ConstantTable.GetDouble(75292) + first * ConstantTable.GetDouble(75300);
                XYZ c = tip - direction * ConstantTable.GetDouble(75308) + -second * ConstantTable.GetDouble(75316);
                XYZ d = tip - direction * ConstantTable.GetDouble(75324) + second * ConstantTable.GetDouble(75332);
                // Triangle tip, a, b lies in the plane of first; triangle tip, d, c lies in the
                // plane of second.
                DrawLineSegment(Line.CreateBound(tip, a), color);
                DrawLineSegment(Line.CreateBound(tip, b), color);
                DrawLineSegment(Line.CreateBound(a, b), color);
                DrawLineSegment(Line.CreateBound(tip, d), color);
                DrawLineSegment(Line.CreateBound(tip, c), color);
                DrawLineSegment(Line.CreateBound(d, c), color);
            }

            // Creates a single sketch plane and a single model curve array for all items, so every
            // rectangle in one call lies on the same plane and gets the same colour.
            void DrawCurves(Plane plane, IEnumerable<NestedElement> items, Color color)
            {
                SketchPlane sketchPlane = SketchPlane.Create(document, plane);
                CurveArray curves = new CurveArray();
                foreach (NestedElement item in items)
                {
                    AppendSquare(plane, item, curves);
                }

                ModelCurveArray modelCurves = document.Create.NewModelCurveArray(curves, sketchPlane);
                RevitExtensions.ApplyColorOverride(view, modelCurves.OfType<Element>(), color, null,
                    ConstantTable.GetInt(75340), ConstantTable.GetInt(75344) != 0);
            }

            void DrawLineSegment(Line curve, Color color)
            {
                XYZ direction = curve.Direction;
                // Each candidate is the cross product of direction with a coordinate axis and is
                // therefore perpendicular to it. For direction (1,0,0) they are (0,0,0), (0,0,1)
                // and (0,1,0); the first is zero-length, which is why candidates are filtered with
                // IsZeroLength before one is picked as the plane normal.
                XYZ[] normals = new XYZ[]
                {
                    new XYZ(0.0, direction.Z, -direction.Y),
                    new XYZ(-direction.Z, 0.0, direction.X),
                    new XYZ(-direction.Y, direction.X, 0.0)
                };
                Plane plane = Plane.CreateByNormalAndOrigin(
                    normals
                        .Where(n => n.IsZeroLength() == (ConstantTable.GetInt(75240) != 0))
                        .FirstOrDefault(n =>
                            RevitExtensions.IsAlmostEqual(n, direction, ConstantTable.GetDouble(75400)) ==
                            (ConstantTable.GetInt(75408) != 0)),
                    curve.GetEndPoint(ConstantTable.GetInt(75388)));
                // A model curve has to lie on a sketch plane, so every segment gets a new plane
                // through one of its end points.
                SketchPlane sketchPlane = SketchPlane.Create(document, plane);
                ModelCurve modelCurve = document.Create.NewModelCurve(curve, sketchPlane);
                RevitExtensions.ApplyColorOverride(view, CollectionHelper.ToEnumerable<ModelCurve>(modelCurve), color,
                    null, ConstantTable.GetInt(75392), ConstantTable.GetInt(75396) != 0);
            }
        }

        /// <summary>
        /// Advances the hue by s, truncating to int, and converts it to a colour with saturation,
        /// value and alpha read from the table.
        /// </summary>
        internal static Color NextColor(ref int i, double s)
        {
            // Example: i = 40 and s = 30 give i = 70; since i is passed by ref, the caller's next
            // call starts from 70.
            i = (int)(i + s);
            int R;
            int G;
            int B;
            ImageExtensions.HsvToRgb(i, ConstantTable.GetDouble(26204), ConstantTable.GetDouble(26212), out R, out G,
                out B);
            return Color.FromArgb(ConstantTable.GetInt(26220), R, G, B);
        }

        /// <summary>
        /// Appends the four edges of an element's 2D bounds, mapped into the plane's 3D space, as a
        /// closed loop.
        /// </summary>
        internal static void AppendSquare(Plane plane, NestedElement element, CurveArray arr)
        {
            UV p = element.Bounds.Min;
            UV q = element.Bounds.Max;
            UV r = new UV(q.U, p.V);
            UV s = new UV(p.U, q.V);
            XYZ pp = RevitExtensions.ToXyz(plane, p);
            XYZ ss = RevitExtensions.ToXyz(plane, s);
            XYZ qq = RevitExtensions.ToXyz(plane, q);
            XYZ rr = RevitExtensions.ToXyz(plane, r);
            // Example: Min (0,0) and Max (2,1) give s = (0,1) and r = (2,0), so the loop runs
            // (0,0), (0,1), (2,1), (2,0) and back to (0,0).
            arr.Append(Line.CreateBound(pp, ss));
            arr.Append(Line.CreateBound(ss, qq));
            arr.Append(Line.CreateBound(qq, rr));
            arr.Append(Line.CreateBound(rr, pp));
        }
    }
}
