/*
 * Copies named parameter values from one element onto each selected target element, writing a
 * progress line for every target and a message for every parameter name along the way.
 * CopyParameters drives the work: it filters the candidate targets through a cached predicate,
 * then for each target builds a CopyContext that binds that target to its owner and copies every
 * name through it. DelegateCache keeps the filter and message delegates in static fields so they
 * are built once and reused on later calls. OnCopyComplete is read only after every target has
 * been processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
    class ParameterCopier
    {
        public Element SourceElement { get; set; }

        public Element[] DestinationElements { get; set; }

        public IEnumerable<string> ParameterNames { get; set; }

        public Action<ParameterCopier> OnCopyComplete { get; set; }

        /// <summary>
        /// The targets come from StateHolder46 and the names from StaticHolder0024, both given this
        /// copier, so both must be ready before the call; any exception from a copy leaves the loop
        /// but still disposes the enumerator.
        /// </summary>
        public void CopyParameters()
        {
            IEnumerable<Element> ms = StateHolder46.Call(this);
            // The filter delegate is created on first use and stored in the static field, so later
            // calls reuse the same instance.
            Func<Element, bool> predicate = ParameterCopier.DelegateCache.ElementFilter;
            if (predicate == null)
            {
                Func<Element, bool> func = ParameterCopier.DelegateCache.Instance.IsCopyTarget;
                predicate = (ParameterCopier.DelegateCache.ElementFilter = func);
            }
            IEnumerator<Element> enumerator = SharedHolder114.Invoke(ms.Where(predicate));
            try
            {
                while (InstanceHolder0193.Invoke(enumerator))
                {
                    // A fresh context per target is needed because the Action built from it below
                    // captures that context, so each round copies onto its own destination
                    // element.
                    ParameterCopier.CopyContext context = new ParameterCopier.CopyContext();
                    context.owner = this;
                    context.destinationElement = EnumeratorAccess.Invoke(enumerator);
                    Holder0335.Call().Write(Holder0287.Call(ParameterIds.ReadString(20901), ElementTypeNameReader.Invoke(context.destinationElement), SingletonHolder394.Invoke(JadeRegistry.Invoke(context.destinationElement)), SharedHolder8.Invoke(context.destinationElement)));
                    // Each name first goes through ReportMessage, so its message is written just
                    // before CopyParameterValue copies that name onto the current target.
                    QueryHelpers.ForEach(QueryHelpers.Peek(StaticHolder0024.Call(this), ParameterCopier.DelegateCache.ReportMessage ?? (ParameterCopier.DelegateCache.ReportMessage = new Action<string>(ParameterCopier.DelegateCache.Instance.ShowMessage))), new Action<string>(context.CopyParameterValue));
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    GestureTracker.Invoke(enumerator);
                }
            }
            // The completion callback is optional; when it is null the method returns without
            // notifying anyone.
            Action<ParameterCopier> onCopyComplete = InstanceHolder852.Call(this);
            if (onCopyComplete == null)
            {
                return;
            }
            ContextHolder010.Invoke(onCopyComplete, this);
        }

        internal sealed class DelegateCache
        {
            public static Func<Element, bool> ElementFilter;

            public static Action<string> ReportMessage;

            public static readonly ParameterCopier.DelegateCache Instance = InstanceHolder547.Call();

            internal bool IsCopyTarget(Element element)
            {
                return Sentinel054.Invoke(element);
            }

            internal void ShowMessage(string message)
            {
                Holder0335.Call().Write(SentinelHolder058.Call(ParameterIds.ReadString(237609), message));
            }
        }

        private sealed class CopyContext
        {
            public Element destinationElement;

            public ParameterCopier owner;

            internal void CopyParameterValue(string parameterName)
            {
                // The source is read through the owner at call time rather than stored in the
                // context; the flag and ParameterScope passed along are read from ConstantTable on
                // every call.
                RevitExtensions.CopyParameterValue(CurtainGridSplitter.Call(owner), destinationElement, parameterName, ConstantTable.ReadInt32(69876) != 0, (ParameterScope)ConstantTable.ReadInt32(69880));
            }
        }
    }
}
