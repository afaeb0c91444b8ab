// Stand-in of DevExpress WinForms (tab control and tab pages) for building and running alleBex without DevExpress.

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Carries only the new page; the DevExpress class also gives the previous one as PrevPage.
    /// </summary>
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPage : TabPage
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();

        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Pages with tab headers over a WinForms TabControl.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage selectedPage;

        public event TabPageChangedEventHandler SelectedPageChanged;

        public PageAppearance AppearancePage { get; } = new PageAppearance();

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            selectedPage = SelectedTabPage;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(SelectedTabPage));
        }
    }
}
