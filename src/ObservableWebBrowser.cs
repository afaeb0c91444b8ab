/*
 * Extends the Windows Forms WebBrowser to raise the ActiveX control's navigation-error
 * notification as the NavigateError2 event. When the browser builds its event sink, CreateSink
 * also connects a private WebBrowserEventSink to the control's IWebBrowserEvents2 connection point
 * and stores the connection cookie. DetachSink disconnects that cookie before the base class tears
 * down its own sink. For each NavigateError callback, the sink turns the untyped ref arguments
 * into NavigateErrorEventArgs and calls OnNavigateError. That method invokes a snapshot of the
 * subscribers held in navigateErrorHandler, which is updated by lock-free compare-exchange loops.
 */
namespace alleBex
{
    using Talnelia.Util;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Threading;
    using System.Windows.Forms;

    internal class ObservableWebBrowser : WebBrowser
    {
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        private ObservableWebBrowser.WebBrowserEventSink helper;
        private NotifyEventHandler navigateErrorHandler;

        public ObservableWebBrowser()
        {
        }

        [PermissionSet(SecurityAction.LinkDemand, Name="FullTrust")]
        protected override void CreateSink()
        {
            base.CreateSink();
            // The base sink is created first so the standard WebBrowser events stay wired. The new
            // sink is also kept in a field, which holds a managed reference to it while it is
            // connected.
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(base.ActiveXInstance, this.helper = new ObservableWebBrowser.WebBrowserEventSink(this), typeof(Talnelia.Util.IWebBrowserEvents2));
        }

        [PermissionSet(SecurityAction.LinkDemand, Name="FullTrust")]
        protected override void DetachSink()
        {
            // The null check means this does nothing to the connection if CreateSink never
            // connected one or it was already detached; the base is still detached either way.
            if (this.cookie != null)
            {
                this.cookie.Disconnect();
                // Clearing the cookie stops a later DetachSink from disconnecting twice.
                this.cookie = null;
            }
            base.DetachSink();
        }

        protected virtual void OnNavigateError(NavigateErrorEventArgs e)
        {
            // Invokes a local copy, so a concurrent unsubscribe cannot leave the field null
            // between the check and the call.
            NotifyEventHandler handler = this.navigateErrorHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal event NotifyEventHandler NavigateError2
        {
            add
            {
                // Retries until the combined delegate is published over the exact snapshot it was
                // built from, so a concurrent subscribe or unsubscribe is not lost.
                NotifyEventHandler b = this.navigateErrorHandler;
                while (true)
                {
                    NotifyEventHandler source = b;
                    NotifyEventHandler destination = (NotifyEventHandler) Delegate.Combine(source, value);
                    b = Interlocked.CompareExchange<NotifyEventHandler>(ref this.navigateErrorHandler, destination, source);
                    if (ReferenceEquals(b, source))
                    {
                        return;
                    }
                }
            }
            remove
            {
                NotifyEventHandler b = this.navigateErrorHandler;
                while (true)
                {
                    NotifyEventHandler source = b;
                    NotifyEventHandler destination = (NotifyEventHandler) Delegate.Remove(source, value);
                    b = Interlocked.CompareExchange<NotifyEventHandler>(ref this.navigateErrorHandler, destination, source);
                    if (ReferenceEquals(b, source))
                    {
                        return;
                    }
                }
            }
        }

        private System.Windows.Forms.AxHost.ConnectionPointCookie Cookie
        {
            get
            {
                return this.cookie;
            }
            set
            {
                this.cookie = value;
            }
        }

        private ObservableWebBrowser.WebBrowserEventSink Helper
        {
            get
            {
                return this.helper;
            }
            set
            {
                this.helper = value;
            }
        }

        private sealed class WebBrowserEventSink : StandardOleMarshalObject, Talnelia.Util.IWebBrowserEvents2
        {
            private readonly ObservableWebBrowser parent;

            public WebBrowserEventSink(ObservableWebBrowser parent)
            {
                this.parent = parent;
            }

            /// <summary>
            /// The casts throw if the control passes other types: a non-string URL or frame gives
            /// InvalidCastException, while a null status gives NullReferenceException when unboxed
            /// to int. A null URL or frame simply stays null.
            /// </summary>
            public void NavigateError(object pDisp, ref object url, ref object frame, ref object statusCode, ref bool cancel)
            {
                ObservableWebBrowser owner = this.Parent;
                NavigateErrorEventArgs args = new NavigateErrorEventArgs {
                    Url = (string)url,
                    Frame = (string)frame,
                    StatusCode = (int)statusCode,
                    Cancel = cancel
                };
                // Handlers run synchronously inside this COM callback, before it returns to the
                // control.
                owner.OnNavigateError(args);
            }

            private ObservableWebBrowser Parent
            {
                get
                {
                    return this.parent;
                }
            }
        }
    }
}
