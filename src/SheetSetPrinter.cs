/*
 * Saves a group of sheets as a named sheet set in a Revit document. The constructor collects the
 * document's ViewSheetSet elements once. PrintSheets asks for a name through PromptForSetName,
 * whose combo box lists those sets' names. If an existing set matches, it asks for two
 * confirmations and then deletes that set. It then puts every given sheet into a ViewSet, makes
 * that set the print manager's current selection and saves it under the chosen name inside a
 * transaction.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex;

internal class SheetSetPrinter {
	private readonly Document document;

	private readonly ViewSheetSet[] availableSets;

	private readonly Stream iconResource;

	internal Document Document => document;

	internal ViewSheetSet[] AvailableSets => availableSets;

	internal Stream IconResource => iconResource;

	public SheetSetPrinter(Document document, Stream iconResource) {
		this.document = document;
		this.iconResource = iconResource;
		// The collector runs only here, so the array is a snapshot of the sets present at
		// construction.
		availableSets = ElementCollectorFactory.Invoke(new FilteredElementCollector(document), SingletonHolder0273.Invoke(ViewSheetSetTypeHandle.GetTypeHandle())).Cast<ViewSheetSet>().ToArray();
	}

	public bool PrintSheets(ValidatedForm owner, IEnumerable<ViewSheet> sheets, ref string lastSetName) {
		// If any sheet equals ViewSheetHolder.DefaultViewSheet, the method logs an error and
		// returns before the prompt opens.
		if (sheets.Any((ViewSheet sheet) => sheet == ViewSheetHolder.DefaultViewSheet)) {
			Logger.Error(InvalidSheetMessage.Invoke(), StringHolder.Text);
			return ConstantTable.ReadInt32(14100) != 0;
		}
		string setName = PromptForSetName(owner, lastSetName);
		// A null name means the prompt gave nothing back, and the method returns without changing
		// the document.
		if (setName == null) {
			return ConstantTable.ReadInt32(14104) != 0;
		}
		// Sets are matched with StringExtensions.ContainsInvariant rather than equality, and only
		// the first match is used.
		ViewSheetSet selectedSet = SingletonHolder402.Invoke(this).FirstOrDefault(set => StringExtensions.ContainsInvariant(ElementTypeNameReader.Execute(set), setName));
		if (selectedSet != null) {
			string caption = IronLantern.Invoke();
			// Two confirmation boxes run in sequence, and declining either one returns before
			// anything is deleted.
			if (!SuppressibleMessageBox.ShowSuppressibleMessage(owner, caption, InstanceHolder11613.Invoke(), StaticHolder012.Invoke(), QuietCradle.Invoke(), null, ConstantTable.ReadInt32(14108) != 0, (SuppressibleMessageBox.MessageIconKind)ConstantTable.ReadInt32(14112))) {
				return ConstantTable.ReadInt32(14116) != 0;
			}
			if (!SuppressibleMessageBox.ShowSuppressibleMessage(owner, caption, StaticHolder55.Invoke(), SharedHolder18.Invoke(), SharedHolder51.Invoke(), null, ConstantTable.ReadInt32(14120) != 0, (SuppressibleMessageBox.MessageIconKind)ConstantTable.ReadInt32(14124))) {
				return ConstantTable.ReadInt32(14128) != 0;
			}
			// The existing set is deleted in a transaction on its own document before the new set
			// is saved under the name.
			RevitExtensions.RunInTransaction(InstanceHolder216.Execute(selectedSet), ParameterIds.ReadString(66348), delegate {
				ICollection<ElementId> deletedIds = ElementDeleter.Execute(InstanceHolder216.Execute(selectedSet), SharedHolder8.Execute(selectedSet));
				ElementDisposer.Execute(selectedSet);
			});
		}
		ViewSet viewSet = Sentinel032.Invoke();
		// Every sheet passed in is inserted into a fresh ViewSet, which later becomes the print
		// setting's current selection.
		QueryHelpers.ForEach(sheets, delegate(ViewSheet sheet) {
			bool inclusiveBehavior = InstanceHolder10412.Execute(viewSet, sheet);
		});
		PrintManager printManager = SentinelHolder030.Execute(Token093.Invoke(this));
		// The print range is set before the sheet setting is read from the same print manager.
		PrintRangeSetter.Execute(printManager, (PrintRange)ConstantTable.ReadInt32(14132));
		ViewSheetSetting printSetting = InstanceHolder0753.Execute(printManager);
		Holder752.Execute(ContextHolder089.Execute(printSetting), viewSet);
		// The save under setName runs in its own transaction, after the view set has been
		// assigned.
		RevitExtensions.RunInTransaction(Token093.Invoke(this), ParameterIds.ReadString(66409), delegate {
			Holder0965.Execute(printSetting, setName);
		});
		// lastSetName is updated only on this success path, so an aborted call keeps the previous
		// default.
		lastSetName = setName;
		Logger.Info(SheetSetSavedMessage.Invoke(), StringHolder.Text);
		return ConstantTable.ReadInt32(14136) != 0;
	}

	private string PromptForSetName(ValidatedForm owner, string defaultName) {
		string setName = "";
		// The loop shows the dialog again for as long as the processed entry is empty, logging an
		// error each time.
		while (StringExtensions.IsNullOrEmpty(setName)) {
			XtraInputBoxArgs inputArgs = SingletonHolder1247.Invoke(owner, SingletonHolder0123.Invoke(), InputPromptText.Invoke(), defaultName);
			ComboBoxEdit comboBox = InstanceHolder818.Invoke();
			ComboBoxItemCollection items = ComboBoxItemsAccessor.Execute(InstanceHolder962.Execute(comboBox));
			ViewSheetSet[] sets = SingletonHolder402.Invoke(this);
			// The combo box offers the names of the collected sets, so a user can pick an existing
			// set to replace.
			object[] values = sets.Select(ElementTypeNameReader.Execute).ToArray();
			Holder006.Execute(items, values);
			FileWatcher3.Execute(InstanceHolder962.Execute(comboBox), (TextEditStyles)ConstantTable.ReadInt32(14140));
			InstanceHolder044.Execute(inputArgs, comboBox);
			MessageShowingSubscriber.Execute(inputArgs, delegate(object sender, XtraMessageShowingArgs args) {
				ColumnEditorBinder.ApplyFormLayout((XtraForm)RevisionTracker.Execute(args), Holder0902.Invoke(this), null, ConstantTable.ReadInt32(14144) != 0);
			});
			setName = StringCaster2.Cast(SingletonHolder313.Invoke(inputArgs));
			// If the dialog's result casts to null, the method returns at once without looping
			// again.
			if (setName == null) {
				return null;
			}
			setName = StaticInstanceHolder080.Execute(setName);
			if (StringExtensions.IsNullOrEmpty(setName)) {
				Logger.Error(Marker070.Invoke(), StringHolder.Text);
			}
		}
		// If Holder1189 rejects the name when checked against ParameterIds string 66452, the name
		// is rebuilt by SentinelHolder058 from that string and the entry.
		if (!Holder1189.Execute(setName, ParameterIds.ReadString(66452))) {
			setName = SentinelHolder058.Invoke(ParameterIds.ReadString(66452), setName);
		}
		return setName;
	}
}
