/*
 * Holds the word list and prefix trie for a DevExpress popup-container editor, and registers that
 * editor under a fixed name with its view, view-info and painter types. Whenever Items raises
 * ListChanged, the trie is rebuilt from every word. LoadItems turns those events off while it
 * refills the list, then rebuilds the trie once. Assign copies settings from another instance and
 * shares that instance's list, popup control and trie by reference.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using UserControl = System.Windows.Controls.UserControl;

// ReSharper disable PartialTypeWithSinglePart

namespace alleBex
{
    [UserRepositoryItem("RegisterDynamicNameEdit")]
    internal sealed class AutoCompleteRepositoryItem: RepositoryItemPopupContainerEdit
    {
        public const string DynamicNameEditName = "DynamicNameTextEdit";
        private string EBNoItemsFoundText;

        /// <summary>
        /// Runs once when the type is first used, so the editor name is registered before any
        /// instance exists.
        /// </summary>
        static AutoCompleteRepositoryItem()
        {
            RegisterEditorType();
        }

        public AutoCompleteRepositoryItem()
        {
            EBNoItemsFoundText = "";
            RegisterEditorType();
            Items = new BindingList<string>();
            // After this subscription, each single change to Items rebuilds the whole trie.
            Items.ListChanged += EBItemsCollectionChanged;
            Trie = new WordTrie();
            // The text area cannot be typed into.
            TextEditStyle = TextEditStyles.DisableTextEditor;
            AutoHeight = true;
            ShowPopupCloseButton = true;
            PopupSizeable = true;
        }

        public BindingList<string> Items { get; private set; }

        [Browsable(true)]
        [Localizable(true)]
        [Description(
            "Custom text to display when the user is in an auto-complete context but their input matches none of the words.\nIf not provided, a default value is used.")]
        [DefaultValue("")]
        public string NoItemsFoundText
        {
            get => EBNoItemsFoundText;
            set => EBNoItemsFoundText = value;
        }

        public override string EditorTypeName => DynamicNameEditName;
        internal WordTrie? Trie { get; private set; }
        
        public override void BeginInit()
        {
            base.BeginInit();
            if (IsDesignMode)
            {
                TextEditStyle = TextEditStyles.DisableTextEditor;
                if (Buttons.Count == 0) Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            }
        }

        public void LoadItems(IEnumerable<string> source)
        {
            // Events are off so that adding n words does not rebuild the trie n times. Turning
            // them back on does not raise an event, so SetTrie rebuilds the trie explicitly.
            Items.RaiseListChangedEvents = false;
            Items.Clear();
            source.ForEach(x => this.Items.Add(x));
            Items.RaiseListChangedEvents = true;
            SetTrie();
        }
        
        /// <summary>
        /// Adds the names to the words already offered.
        /// </summary>
        public void AddParameterNames(IEnumerable<string> names)
        {
            // ToArray takes the combined words before LoadItems clears Items; a lazy Concat would
            // read Items only after it was cleared. Duplicates are kept: {a,b} plus {b,c} gives
            // a,b,b,c.
            LoadItems(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(Items, names)));
        }

        /// <summary>
        /// Offers exactly the given names.
        /// </summary>
        public void SetDynamicNames(IEnumerable<string> names)
        {
            LoadItems(names);
        }

        private void SetTrie()
        {
            // Clears the trie first, so it holds exactly the current Items and no earlier words.
            Trie.Clear();
            Items.ForEach(x => Trie.Insert(x));
        }

        private void EBItemsCollectionChanged(object? sender, ListChangedEventArgs? e)
        {
            SetTrie();
        }

        public static void RegisterEditorType()
        {
            // Binds DynamicNameEditName to this repository item's view, view-info, painter and
            // accessibility types.
            EditorRegistrationInfo.Default.Editors.Add(
                new EditorClassInfo(DynamicNameEditName, typeof(AutoCompleteRepositoryItem),
                    typeof(DynamicNameTextEditView),
                    typeof(DynamicNameTextEditViewInfo), new DynamicNameTextEditPainter(),
                    true, null, typeof(DevExpress.Accessibility.PopupEditAccessible)));
        }

        public override void Assign(RepositoryItem item)
        {
            // The finally block ensures EndUpdate runs even if copying throws, so update batching
            // is always closed.
            BeginUpdate();
            try
            {
                base.Assign(item);
                if (item is AutoCompleteRepositoryItem source)
                {
                    NoItemsFoundText = source.NoItemsFoundText;
                    // Both items now share one list object, so editing either list changes the
                    // words both offer.
                    Items = source.Items;
                    // Removing the handler before adding it keeps this instance subscribed only
                    // once, even if it already listens to this list.
                    Items.ListChanged -= EBItemsCollectionChanged;
                    Items.ListChanged += EBItemsCollectionChanged;
                    PopupControl = source.PopupControl;
                    // Shares the source's trie, so rebuilds triggered from either instance update
                    // the same trie.
                    Trie = source.Trie;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Nothing in this class reads these plain settings.
        /// </summary>
        public bool AutoComplete { get; set; }

        public bool ImmediatePopup { get; set; }

        public DefaultBoolean AllowNull { get; set; }

        public DefaultBoolean AllowSourceEdit { get; set; }

        public object ResourceImages { get; set; }

        public object ReferencedElementCollector { get; set; }

        public DevExpress.XtraGrid.Views.Grid.GridView ReferencedGridView { get; set; }

        public DevExpress.XtraGrid.Views.Grid.GridView SourceGridView { get; set; }
    }
}
