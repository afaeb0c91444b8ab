using System.Runtime.InteropServices;

namespace Talnelia.Util
{
    /// <summary>
    /// The web browser control's event interface (DWebBrowserEvents2), with the one event that
    /// ObservableWebBrowser handles.
    /// </summary>
    [ComImport]
    [Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IWebBrowserEvents2
    {
        [DispId(271)]
        void NavigateError([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object url, [In] ref object frame, [In] ref object statusCode, [In, Out] ref bool cancel);
    }

    /// <summary>
    /// Handler of ObservableWebBrowser's navigate-error event.
    /// </summary>
    internal delegate void NotifyEventHandler(object sender, global::alleBex.NavigateErrorEventArgs e);
}
