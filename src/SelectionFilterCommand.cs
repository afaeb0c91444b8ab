using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.SelectionFilter;
namespace alleBex
{
[Regeneration(RegenerationOption.Manual)]
[Transaction(TransactionMode.Manual)]
internal class SelectionFilterCommand : HotKeyDialogCommand
{
    /// <summary>
    /// Static, so one value is shared by every instance; it stays null until the HelpLinkUrl setter
    /// assigns it.
    /// </summary>
    private static string helpLinkUrl;
    /// <summary>
    /// Computed once per instance at construction, so ButtonText returns the same string on every
    /// read.
    /// </summary>
    private readonly string buttonText = InstanceHolder586.Invoke(StaticHolder1054.Invoke(), new SelectionFilterCommand2().InternalName);
    /// <summary>
    /// Loaded once per instance; IconResource hands back this same stream object each time rather
    /// than reloading it.
    /// </summary>
    private readonly Stream iconResource = IconLoader.LoadStream(SingletonHolder343.Invoke(), ParameterIds.GetValue(44114));
    protected override string ButtonText
    {
        get
        {
            return buttonText;
        }
    }
    protected override string Tooltip
    {
        get
        {
            return Holder1003.Invoke();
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
            return Token017.Invoke();
        }
    }
    public override Stream IconResource
    {
        get
        {
            return iconResource;
        }
    }
    protected override Result ExecuteHotKey(string filterName)
    {
        // A hotkey name that matches this one special name hides elements in the active document
        // and returns at once, without consulting the dock pane's filters.
        if (NameMatcher.Invoke(filterName, StaticHolder58.Apply(SingletonHolder58.Apply(StaticHolder1293.Invoke()))))
        {
            RevitExtensions.HideElements(DuskyFalcon.Apply(ResourceSource.ActiveUIDocument), null, ConstantTable.GetInt(8184) != 0, ConstantTable.GetInt(8188) != 0);
            return (Result)ConstantTable.GetInt(8192);
        }
        SelectionFilterDockPane pane = DockablePaneRegistry.GetPaneControl<SelectionFilterDockPane>();
        pane.ResetGridFocus();
        // Takes the first filter whose user-data name matches; later filters with a duplicate name
        // are never reached.
        SelectionFilter selectionFilter = System.Linq.Enumerable.FirstOrDefault(pane.Filters, candidate => NameMatcher.Invoke(UserDataNameReader.Apply(candidate.GetOrCreateUserData()), filterName));
        if (selectionFilter == null)
        {
            return (Result)ConstantTable.GetInt(8196);
        }
        // Action precedence: the filter's own action when nonzero, else the value from Holder1193
        // when nonzero, else a constant default.
        SelectionFilterAction action = (int)SentinelHolder43.Apply(selectionFilter) != 0 ? SentinelHolder43.Apply(selectionFilter) : ((int)Holder1193.Invoke() != 0 ? Holder1193.Invoke() : (SelectionFilterAction)ConstantTable.GetInt(8200));
        int affectedCount = FilterActionRunner.Apply(selectionFilter, action, CallbackCache.Callback);
        return (Result)ConstantTable.GetInt(8204);
    }
}
}
