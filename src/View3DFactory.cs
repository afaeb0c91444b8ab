/*
 * Creates a new 3D view for a given set of elements. The constructor stores the document, picks a
 * view family type by kind, and looks up an existing 3D view. CreateIsolated3DView creates the
 * view and passes it the name. It then computes a box around the elements, passes it to the view,
 * and collects the elements' ids. Hideable elements in the view are filtered against those ids and
 * passed to a call on the view. The box corners are passed on last. Assembly instances are
 * replaced by their members both for the box and for the id set.
 */
using Autodesk.Revit.DB;
using System.Linq;

namespace alleBex
{
    partial class View3DFactory
    {
        readonly Document document;
        readonly ElementId view3DTypeId;
        readonly View3D view3D;

        public View3DFactory(Document document)
        {
            this.document = document;
            // First throws InvalidOperationException when no view family type has the kind given
            // by the table, so construction fails for documents without one.
            var viewFamilyTypes = CategoryFilterFactory.Call(new FilteredElementCollector(InstanceHolder046.Call(this)), SingletonHolder0273.Call(ViewFamilyTypeHandle.GetTypeHandle())).Cast<ViewFamilyType>();
            view3DTypeId
                = SharedHolder8.Invoke(viewFamilyTypes.First(viewFamilyType => (int)InstanceHolder0995.Invoke(viewFamilyType) == ConstantTable.GetInt(70160)));
            view3D
                = RevitExtensions.FindView3D(
                    InstanceHolder046.Call(this),
                    ViewFilterCache.ViewFilter
                );
        }

        internal Document Document => document;
        internal ElementId View3DTypeId => view3DTypeId;
        internal View3D View3D => view3D;

        public void CreateIsolated3DView(string viewName, System.Collections.Generic.IEnumerable<Element> elements)
        {
            // The box is computed once and used twice: for the view and for the corner call.
            var view = InstanceHolder1225.Call(InstanceHolder046.Call(this), JollyAnchor.Call(this));
            EagerLantern.Invoke(view, viewName);

            var boundingBox = GetBoundingBox(elements);
            CalmEmber.Invoke(view, boundingBox);

            // Ids come from assembly members rather than the assembly instances themselves.
            var elementIds = CollectElementIds(elements);
            HideElementsInView(view, elementIds);
            StaticHolder048.Invoke(view, InstanceHolder1066.Call(StaticHolder0194.Invoke(boundingBox), SingletonHolder443.Invoke(boundingBox)));
            // The last step sets a table-driven flag on the view.
            ContextHolder078.Invoke(view, ConstantTable.GetInt(3860) != 0);
        }
        
        public void HideElementsInView(View view, System.Collections.Generic.IEnumerable<ElementId> elementIds)
        {
            // The context carries the view and ids so its two methods can serve as LINQ
            // predicates.
            var context = new VisibilityContext();
            context.view = view;
            context.elementIds = elementIds;

            // Elements collected for the view's id are filtered by CanBeHidden, mapped to ids, and
            // then filtered by the membership test. ToArray materialises the result before it is
            // passed on.
            var idsToHide = RevitExtensions.SelectIds(
                    Slot073.Invoke(SingletonHolder36.Call(RetryScheduler.Call(InstanceHolder046.Call(this), SharedHolder8.Invoke(context.view))))
                        .Where(context.IsCandidate))
                .Where(context.ContainsElementId)
                .ToArray();

            SelfHolder129.Invoke(context.view, idsToHide);
        }

        BoundingBoxXYZ GetBoundingBox(System.Collections.Generic.IEnumerable<Element> elements)
        {
            // Both corners start at the origin rather than null. The null branches in ExpandMin
            // and ExpandMax therefore never run from here, and each element's corners are combined
            // with the origin instead of replacing it.
            XYZ minPoint = XyzHolder.Origin, maxPoint = XyzHolder.Origin;

            foreach (var element in elements)
            {
                // An assembly adds each member's box, looked up by id, rather than a box of its
                // own.
                var assemblyInstance = AssemblyInstanceCaster.TryCastToAssemblyInstance(element);
                if (assemblyInstance != null)
                {
                    foreach (var memberId in AssemblyMemberQuery.Invoke(assemblyInstance))
                    {
                        var member = DualHolder72.Invoke(InstanceHolder046.Call(this), memberId);
                        // Each box is read with a per-instance value from SingletonHolder375.
                        var memberBox = DiscountPolicy.Invoke(member, SingletonHolder375.Call(this));

                        ExpandMin(StaticHolder0194.Invoke(memberBox), ref minPoint, ref maxPoint);
                        ExpandMax(SingletonHolder443.Invoke(memberBox), ref minPoint, ref maxPoint);
                    }
                }
                else
                {
                    var elementBox = DiscountPolicy.Invoke(element, SingletonHolder375.Call(this));

                    ExpandMin(StaticHolder0194.Invoke(elementBox), ref minPoint, ref maxPoint);
                    ExpandMax(SingletonHolder443.Invoke(elementBox), ref minPoint, ref maxPoint);
                }
            }

            // The new box receives the maximum corner first, then the minimum corner.
            var boundingBox = InstanceHolder1285.Call();
            BoxMaxSetter.Invoke(boundingBox, maxPoint);
            BeaconHolder.Invoke(boundingBox, minPoint);

            return boundingBox;
        }

        static System.Collections.Generic.IEnumerable<ElementId> CollectElementIds(System.Collections.Generic.IEnumerable<Element> elements)
        {
            // Assemblies add all member ids in one call, and other elements add their own id.
            var elementIds = InstanceHolder243.Call();

            foreach (var element in elements)
            {
                var assemblyInstance = AssemblyInstanceCaster.TryCastToAssemblyInstance(element);
                if (assemblyInstance != null)
                    InstanceHolder10310.Invoke(elementIds, AssemblyMemberQuery.Invoke(assemblyInstance));
                else Holder1049.Invoke(elementIds, SharedHolder8.Invoke(element));
            }

            return elementIds;
        }

        static void ExpandMin(
            XYZ point,
            ref XYZ minPoint,
            ref XYZ maxPoint
        )
        {
            // A null minimum takes the point as is. Otherwise each axis is combined separately
            // through SharedValueHolder125, and a new point is built from the three results.
            if (minPoint == null)
                minPoint = point;
            else
            {
                var x = SharedValueHolder125.Call(
                    SingletonHolder0973.Invoke(minPoint),
                    SingletonHolder0973.Invoke(point)
                );

                var y = SharedValueHolder125.Call(
                    Holder0624.Invoke(minPoint),
                    Holder0624.Invoke(point)
                );

                var z = SharedValueHolder125.Call(
                    InstanceHolder1324.Invoke(minPoint),
                    InstanceHolder1324.Invoke(point)
                );

                minPoint = XyzFactory.Call(
                    x,
                    y,
                    z
                );
            }
        }

        static void ExpandMax(
            XYZ point,
            ref XYZ minPoint,
            ref XYZ maxPoint
        )
        {
            // Mirrors ExpandMin for the maximum corner, using SentinelHolder114 for each axis.
            if (maxPoint == null)
                maxPoint = point;
            else
            {
                var x = SentinelHolder114.Call(
                    SingletonHolder0973.Invoke(maxPoint),
                    SingletonHolder0973.Invoke(point)
                );

                var y = SentinelHolder114.Call(
                    Holder0624.Invoke(maxPoint),
                    Holder0624.Invoke(point)
                );

                var z = SentinelHolder114.Call(
                    InstanceHolder1324.Invoke(maxPoint),
                    InstanceHolder1324.Invoke(point)
                );

                maxPoint = XyzFactory.Call(
                    x,
                    y,
                    z
                );
            }
        }

        sealed partial class VisibilityContext
        {
            /// <summary>
            /// Both fields must be set before either predicate runs, because the predicates read
            /// them directly.
            /// </summary>
            public View view;
            public System.Collections.Generic.IEnumerable<ElementId> elementIds;

            internal bool IsCandidate(Element element)
            {
                // Uses the Revit API check of whether the element can be hidden in this view.
                return element.CanBeHidden(view);
            }

            internal bool ContainsElementId(ElementId elementId)
            {
                // The membership result is compared with a table value. Depending on that value,
                // either ids in the set or ids outside it pass.
                return (elementIds.Contains(elementId) ? 1 : 0) == ConstantTable.GetInt(70172);
            }
        }
    }
}
