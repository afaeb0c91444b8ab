using Talnelia;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal class SheetCreator : SheetBuilderBase<SheetViewCreator, SheetCreator>
	{
		public SheetCreator()
		{
		}
		/// <summary>
		/// Stores two values on this instance, the second a SheetViewCreator bound to this builder,
		/// before returning a flag read from the constant table.
		/// </summary>
		protected override bool ValidateViews(ref List<string> errors)
		{
			SingletonHolder1218.Invoke(this, Holder0183.Run(DefaultSource.Invoke()));
			SingletonHolder0603.Invoke(this, new SheetViewCreator(this, ParameterIds.Get(22149)));
			return ConstantTable.Value(3724) != 0;
		}
		internal Autodesk.Revit.DB.ViewSheet CreateSheet(string sheetName, Autodesk.Revit.DB.Element[] elements)
		{
			Autodesk.Revit.DB.ViewSheet viewSheet;
			// Sheet creation and naming happen inside this transaction; PopulateSheet runs only
			// after it is disposed.
			using (Autodesk.Revit.DB.Transaction transaction = StaticHolder051.Invoke(SentinelHolder69.Invoke(this), ParameterIds.Get(22168)))
			{
				Holder0104.Run(transaction);
				try
				{
					Autodesk.Revit.DB.Document document = SentinelHolder69.Invoke(this);
					Autodesk.Revit.DB.FamilySymbol familySymbol = GentleHarbor.Invoke(this);
					Autodesk.Revit.DB.ElementId titleBlockId;
					if (familySymbol == null)
					{
						titleBlockId = null;
					}
					else
					{
						titleBlockId = SharedHolder8.Invoke(familySymbol);
					}
					Autodesk.Revit.DB.ElementId id;
					// A null title block id, including when no family symbol was found, falls back
					// to the first id in the sequence; Enumerable.First throws on an empty one.
					if ((id = titleBlockId) == null)
					{
						id = Enumerable.First<Autodesk.Revit.DB.ElementId>(Holder0124.Run(HazelRoster.Invoke(this)));
					}
					viewSheet = StaticHolder135.Invoke(document, id);
					Holder0394.Run(viewSheet, sheetName);
					EagerLantern.Run(viewSheet, Holder1235.Invoke());
					RevitExtensions.SetParameter(viewSheet, ParameterIds.Get(21966), sheetName, ConstantTable.Value(3728) != 0, (ParameterScope)ConstantTable.Value(3732));
				}
				catch (Exception)
				{
					// Any failure passes the transaction to this call and rethrows, so viewSheet
					// is always assigned when execution reaches the code after the try.
					InstanceHolder111.Run(transaction);
					throw;
				}
				SingletonHolder66.Run(transaction);
			}
			SingletonHolder204.Invoke(this).PopulateSheet(viewSheet, elements, sheetName, Token058.Invoke(this));
			return viewSheet;
		}
	}
}
