/*
 * Ribbon command base whose subclasses each fix one axis; the button text, tooltip, icon name and
 * help topic are all formatted from that axis. ExecuteCommand gathers the document, the active
 * view and the element ids, asking the user to pick elements when there are none. It computes a
 * label offset, then runs CommandContext.AnnotateElements inside a transaction named after the
 * command. AnnotateElements draws an axis line from each qualifying element's location point and
 * passes it to LocationTransformer with that offset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
	internal abstract class ParameterCopyCommandBase : RibbonCommandBase
	{
		protected enum Axis
		{
			X,
			Y,
			Z
		}

		/// <summary>
		/// Static, so one help link is shared by every subclass rather than kept per axis.
		/// </summary>
		private static string helpLinkUrl;

		protected abstract Axis TargetAxis { get; }

		protected override string ButtonText
		{
			get
			{
				return InstanceHolder586.Call(InstanceHolder072.Call(), TargetAxis);
			}
		}

		protected override string Tooltip
		{
			get
			{
				return InstanceHolder12015.Call(TooltipTextHolder.Call(), TargetAxis, new CompanionCommand().InternalName);
			}
		}

		public override Stream IconResource
		{
			get
			{
				return IconLoader.LoadStream(SingletonHolder343.Call(), InstanceHolder586.Call(ParameterIds.ReadString(20932), TargetAxis));
			}
		}

		internal static string HelpLinkUrl
		{
			get
			{
				return helpLinkUrl;
			}
			set
			{
				helpLinkUrl = value;
			}
		}

		public override string HelpTopic
		{
			get
			{
				// Without a base value from Holder1258, the help topic is null instead of a
				// half-built string.
				if (!StringExtensions.IsNullOrEmpty(Holder1258.Call()))
				{
					return SentinelHolder058.Call(Holder1258.Call(), ResourceTextSource.Invoke(TargetAxis.ToString()));
				}
				return null;
			}
		}

		protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			var context = new CommandContext();
			context.owner = this;
			UIDocument uiDocument = ValueHolder079.Invoke(StaticHolder053.Invoke(commandData));
			context.document = StaticHolder1332.Invoke(uiDocument);
			context.view = DuskyFalcon.Invoke(uiDocument);
			// The modifier key chooses one of two multipliers, which later scales labelOffset.
			int num = ((!ColumnEditorBinder.IsModifierKeyPressed(uiDocument)) ? ConstantTable.ReadInt32(3296) : ConstantTable.ReadInt32(3300));
			// When this document check fails, the command shows an error and stops before reading
			// the selection or opening a transaction.
			if (!InstanceHolder374.Invoke(InstanceHolder1262.Invoke(context.document)))
			{
				Logger.ShowError(IWindowStack.Call(), StringHolder.Text);
				return (Result)ConstantTable.ReadInt32(3304);
			}
			context.elementIds = InstanceHolder0456.Invoke(TransactionNameProvider.Invoke(uiDocument)).ToList();
			// Only an empty id list leads to an interactive pick; the picked ids are added to the
			// same list the transaction later reads.
			if (CollectionHelper.IsEmpty(context.elementIds))
			{
				try
				{
					Holder1049.Invoke(context.elementIds, SentinelHolder052.Invoke(ParameterValidator.Invoke(TransactionNameProvider.Invoke(uiDocument), (ObjectType)ConstantTable.ReadInt32(3308), SingletonHolder0403.Call())));
				}
				catch (Autodesk.Revit.Exceptions.OperationCanceledException)
				{
					return (Result)ConstantTable.ReadInt32(3312);
				}
			}
			// The offset is the product of three factors, so with a multiplier of 2 it is exactly
			// twice what a multiplier of 1 gives.
			context.labelOffset = (double)num * ModelPurger.Invoke(StaticHolder1293.Call()) * ConstantTable.ReadDouble(3316);
			// AnnotateElements runs only through this call, after every field of the context above
			// has been set.
			RevitExtensions.RunInTransaction(context.document, InternalName, context.AnnotateElements);
			return (Result)ConstantTable.ReadInt32(3324);
		}

		internal sealed class CommandDelegateCache
		{
			public static Func<Element, bool> ElementPredicate;

			public static Func<Element, bool> UnflaggedFilter;

			public static readonly ParameterCopyCommandBase.CommandDelegateCache Instance = StaticHolder095.Call();

			internal bool IsCopyCandidate(Element element)
			{
				return Token060.Invoke(element);
			}

			internal bool IsCopyCandidateFlagged(Element element)
			{
				// The predicate's bool is turned into 0 or 1 so it can be compared with a
				// configured integer, which makes the filter keep either the matching or the
				// non-matching elements.
				return (Token060.Invoke(element) ? 1 : 0) == ConstantTable.ReadInt32(69884);
			}
		}

		private sealed class CommandContext
		{
			public List<ElementId> elementIds;

			public Document document;

			public ParameterCopyCommandBase owner;

			public View view;

			public double labelOffset;

			/// <summary>
			/// Ids are resolved to elements first, so every later check works on the same array.
			/// </summary>
			internal void AnnotateElements()
			{
				Element[] selected = elementIds.Select(new Func<ElementId, Element>(document.GetElement)).ToArray();
				Func<Element, bool> predicate = ParameterCopyCommandBase.CommandDelegateCache.ElementPredicate;
				if (predicate == null)
				{
					predicate = new Func<Element, bool>(ParameterCopyCommandBase.CommandDelegateCache.Instance.IsCopyCandidate);
					ParameterCopyCommandBase.CommandDelegateCache.ElementPredicate = predicate;
				}
				// The warning is only informational; the loop below still runs over the filtered
				// elements.
				if (selected.Any(predicate))
				{
					Logger.ShowWarning(WarningTextHolder.Call(), owner.InternalName);
				}
				// Type names gathered here let an element be skipped by type, checked through
				// BramblePylon before any geometry is read.
				HashSet<string> reportedTypes = InstanceHolder0182.Call();
				IEnumerator<Element> enumerator = SharedHolder114.Invoke(selected.Where(ParameterCopyCommandBase.CommandDelegateCache.UnflaggedFilter ?? (ParameterCopyCommandBase.CommandDelegateCache.UnflaggedFilter = new Func<Element, bool>(ParameterCopyCommandBase.CommandDelegateCache.Instance.IsCopyCandidateFlagged))));
				try
				{
					while (InstanceHolder0193.Invoke(enumerator))
					{
						Element element = EnumeratorAccess.Invoke(enumerator);
						string typeName = SingletonHolder394.Invoke(JadeRegistry.Invoke(element));
						if (!BramblePylon.Invoke(reportedTypes, typeName))
						{
							XYZ point = RevitExtensions.GetLocationPoint(element);
							// With no location point there is nothing to draw from, so the type
							// name goes to Token030 and the user gets an info message naming that
							// type.
							if ((object)point == null)
							{
								Token030.Invoke(reportedTypes, typeName);
								Logger.ShowInfo(InstanceHolder586.Call(StaticHolder16.Call(), typeName), owner.InternalName);
							}
							else
							{
								XYZ end;
								// For one view kind the end point is the location point shifted by
								// configured per-axis amounts, and the view's own axes are not
								// used.
								if ((int)StaticInstanceHolder048.Invoke(view) == ConstantTable.ReadInt32(69888))
								{
									end = XyzFactory.Call(SingletonHolder0973.Invoke(point) + (owner.TargetAxis == Axis.X ? ConstantTable.ReadInt32(69896) : ConstantTable.ReadInt32(69892)), Holder0624.Invoke(point) + ((int)owner.TargetAxis == ConstantTable.ReadInt32(69900) ? ConstantTable.ReadInt32(69908) : ConstantTable.ReadInt32(69904)), InstanceHolder1324.Invoke(point) + ((int)owner.TargetAxis == ConstantTable.ReadInt32(69912) ? ConstantTable.ReadInt32(69920) : ConstantTable.ReadInt32(69916)));
								}
								else
								{
									XYZ direction;
									// The default branch covers any TargetAxis value outside X, Y
									// and Z, which the enum allows through casts.
									switch (owner.TargetAxis)
									{
									case Axis.X:
										direction = ViewAxisReader.Invoke(view);
										break;
									case Axis.Y:
										direction = BriskAnchor.Invoke(view);
										break;
									case Axis.Z:
										direction = SingletonHolder1256.Invoke(view);
										break;
									default:
										direction = DefaultDirection.Call();
										break;
									}
									// The end point is the location point plus the chosen
									// direction, so a direction of (0,0,1) from (2,3,4) gives
									// (2,3,5).
									end = XyzFactory.Call(SingletonHolder0973.Invoke(point) + SingletonHolder0973.Invoke(direction), Holder0624.Invoke(point) + Holder0624.Invoke(direction), InstanceHolder1324.Invoke(point) + InstanceHolder1324.Invoke(direction));
								}
								Line axisLine = LineFactory.Call(point, end);
								// The line runs from the location point to the end point, and
								// labelOffset travels with it for this element.
								LocationTransformer.Invoke(Holder0224.Invoke(element), axisLine, labelOffset);
							}
						}
					}
				}
				finally
				{
					if (enumerator != null)
					{
						GestureTracker.Invoke(enumerator);
					}
				}
			}
		}
	}
}
