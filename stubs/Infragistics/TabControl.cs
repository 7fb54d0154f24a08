// Stand-in for the Infragistics control library (Infragistics.Win.UltraWinTabControl, Infragistics.Win.UltraWinTabs): the tab control over a TabControl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonLocation { None, HeaderArea, Right }
    public enum TabOrientation { Default, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom }
    public enum TextOrientation { Horizontal, VerticalLeftFacing }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Office2010, Wizard, Excel }

    public delegate void ActiveTabChangingEventHandler(object sender, ActiveTabChangingEventArgs e);
    public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);
    public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);

    public class ActiveTabChangingEventArgs : CancelEventArgs
    {
        public ActiveTabChangingEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; private set; }
    }

    public class ActiveTabChangedEventArgs : EventArgs
    {
        public ActiveTabChangedEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; private set; }
    }

    public class SelectedTabChangingEventArgs : CancelEventArgs
    {
        public SelectedTabChangingEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; private set; }
    }

    /// <summary>The page a tab shows.</summary>
    public class UltraTabPageControl : TabPage
    {
        public UltraTab Tab { get; internal set; }
    }

    /// <summary>Controls shown on every page; kept by the tab control but not shown as a tab.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    /// <summary>A tab: its key, caption and page. A hidden tab's page leaves the TabControl.</summary>
    public class UltraTab : Infragistics.Shared.KeyedSubObjectBase
    {
        private string _text = string.Empty;
        private bool _visible = true;
        private UltraTabPageControl _tabPage;
        private AppearanceBase _appearance;

        public UltraTab() { }
        public UltraTab(string key, string text) { Key = key; _text = text ?? string.Empty; }

        public string ForceApplyResources { get; set; }
        /// <summary>
        /// Only stored; a tab's appearance is never drawn here, unlike Infragistics.
        /// </summary>
        public AppearanceBase Appearance { get { return _appearance ?? (_appearance = new Appearance()); } set { _appearance = value; } }
        public UltraTabControl TabControl { get; internal set; }
        public int Index { get { return TabControl == null ? -1 : TabControl.Tabs.IndexOf(this); } }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; if (_tabPage != null) _tabPage.Text = _text; }
        }

        public UltraTabPageControl TabPage
        {
            get { return _tabPage; }
            set
            {
                _tabPage = value;
                if (value == null) return;
                value.Tab = this;
                value.Text = _text;
                if (TabControl != null) TabControl.RebuildPages();
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set { if (_visible == value) return; _visible = value; if (TabControl != null) TabControl.RebuildPages(); }
        }

        public bool Selected
        {
            get { return TabControl != null && TabControl.SelectedTab == this; }
            set { if (value && TabControl != null) TabControl.SelectedTab = this; }
        }

        public bool Active
        {
            get { return Selected; }
            set { Selected = value; }
        }
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        private readonly UltraTabControl _owner;
        private readonly List<UltraTab> _tabs = new List<UltraTab>();

        internal UltraTabsCollection(UltraTabControl owner) { _owner = owner; }

        public int Count { get { return _tabs.Count; } }
        public UltraTab this[int index] { get { return _tabs[index]; } }
        public UltraTab this[string key] { get { return _tabs.Find(t => t.Key == key); } }

        public UltraTab Add(string key, string text)
        {
            UltraTab tab = new UltraTab(key, text) { TabPage = new UltraTabPageControl() };
            AddRange(new[] { tab });
            return tab;
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
            {
                tab.TabControl = _owner;
                _tabs.Add(tab);
            }
            _owner.RebuildPages();
        }

        public bool Exists(string key) { return _tabs.Exists(t => t.Key == key); }
        public int IndexOf(UltraTab tab) { return _tabs.IndexOf(tab); }

        public void Remove(UltraTab tab)
        {
            if (_tabs.Remove(tab)) { tab.TabControl = null; _owner.RebuildPages(); }
        }

        public void Clear()
        {
            foreach (UltraTab tab in _tabs) tab.TabControl = null;
            _tabs.Clear();
            _owner.RebuildPages();
        }

        public IEnumerator<UltraTab> GetEnumerator() { return _tabs.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _tabs.GetEnumerator(); }
    }

    /// <summary>
    /// Tab control whose TabPages follow the visible tabs. SelectedTab changes only once the
    /// change is accepted, so Changing handlers still see the tab being left.
    /// </summary>
    public class UltraTabControl : System.Windows.Forms.TabControl, ISupportInitialize, UltraControlBase
    {
        private readonly UltraTabsCollection _tabs;
        private AppearanceBase _selectedTabAppearance;
        private UltraTab _selectedTab;
        private UltraTabControlStyle _style;
        private TabOrientation _tabOrientation;
        private bool _rebuilding, _initializing, _changing, _settingSelected;

        public UltraTabControl() { _tabs = new UltraTabsCollection(this); UseAppStyling = true; }

        public event ActiveTabChangingEventHandler ActiveTabChanging;
        public event ActiveTabChangedEventHandler ActiveTabChanged;
        public event SelectedTabChangingEventHandler SelectedTabChanging;

        public UltraTabsCollection Tabs { get { return _tabs; } }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public AppearanceBase SelectedTabAppearance { get { return _selectedTabAppearance ?? (_selectedTabAppearance = new Appearance()); } set { _selectedTabAppearance = value; } }
        /// <summary>
        /// CloseButtonLocation and TextOrientation are only stored: no close buttons appear and tab
        /// text is never rotated here, unlike Infragistics, which draws both.
        /// </summary>
        public TabCloseButtonLocation CloseButtonLocation { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public Size TabSize { get { return ItemSize; } set { if (value.Width > 0 && value.Height > 0) { SizeMode = TabSizeMode.Fixed; ItemSize = value; } } }
        /// <summary>
        /// StyleLibraryName, UseAppStyling and SelectedTabAppearance are only kept; nothing here
        /// applies them, while Infragistics styles the tabs with them.
        /// </summary>
        public string StyleLibraryName { get; set; }
        public bool UseAppStyling { get; set; }

        /// <summary>Wizard style shows no tab headers: pages are switched from code.</summary>
        public UltraTabControlStyle Style
        {
            get { return _style; }
            set
            {
                // Only Wizard changes anything here; Office2010 and Excel look like Default,
                // unlike Infragistics, which draws each style differently.
                _style = value;
                if (value == UltraTabControlStyle.Wizard) { Appearance = TabAppearance.FlatButtons; SizeMode = TabSizeMode.Fixed; ItemSize = new Size(0, 1); }
            }
        }

        public TabOrientation TabOrientation
        {
            get { return _tabOrientation; }
            set
            {
                _tabOrientation = value;
                switch (value)
                {
                    case TabOrientation.LeftTop: case TabOrientation.LeftBottom: Alignment = TabAlignment.Left; break;
                    case TabOrientation.RightTop: case TabOrientation.RightBottom: Alignment = TabAlignment.Right; break;
                    case TabOrientation.BottomLeft: case TabOrientation.BottomRight: Alignment = TabAlignment.Bottom; break;
                    default: Alignment = TabAlignment.Top; break;
                }
            }
        }

        /// <summary>The tab shown; while a Changing event runs, still the tab being left.</summary>
        public new UltraTab SelectedTab
        {
            get { return _changing ? _selectedTab : TabOf(base.SelectedTab); }
            set
            {
                if (value == null || value.TabPage == null || !TabPages.Contains(value.TabPage) || value == SelectedTab) return;
                if (!RaiseChanging(value)) return;
                _settingSelected = true;
                try { base.SelectedTab = value.TabPage; }
                finally { _settingSelected = false; }
                SyncSelected(true);
            }
        }

        public UltraTab ActiveTab
        {
            get { return SelectedTab; }
            set { SelectedTab = value; }
        }

        public void BeginInit() { _initializing = true; }
        public void EndInit() { _initializing = false; RebuildPages(); }

        protected override Control.ControlCollection CreateControlsInstance() { return new TabControlCollection(this); }

        /// <summary>Puts the pages of the visible tabs into the TabControl, in tab order.</summary>
        internal void RebuildPages()
        {
            if (_initializing || _tabs.Count == 0) return;
            List<TabPage> wanted = new List<TabPage>();
            foreach (UltraTab tab in _tabs)
            {
                if (tab.TabPage == null) tab.TabPage = new UltraTabPageControl();
                if (tab.Visible) wanted.Add(tab.TabPage);
            }
            bool same = wanted.Count == TabPages.Count;
            for (int i = 0; same && i < wanted.Count; i++) same = TabPages[i] == wanted[i];
            if (same) { SyncSelected(false); return; }
            UltraTab selected = _selectedTab;
            _rebuilding = true;
            try
            {
                SuspendLayout();
                TabPages.Clear();
                foreach (TabPage page in wanted) TabPages.Add(page);
                if (selected != null && selected.Visible && wanted.Contains(selected.TabPage)) base.SelectedTab = selected.TabPage;
                ResumeLayout();
            }
            finally { _rebuilding = false; }
            SyncSelected(false);
        }

        private static UltraTab TabOf(TabPage page)
        {
            UltraTabPageControl tabPage = page as UltraTabPageControl;
            return tabPage == null ? null : tabPage.Tab;
        }

        /// <summary>Asks SelectedTabChanging and ActiveTabChanging; false when a handler cancels.</summary>
        private bool RaiseChanging(UltraTab tab)
        {
            if (_selectedTab == null) return true;
            _changing = true;
            try
            {
                SelectedTabChangingEventArgs selecting = new SelectedTabChangingEventArgs(tab);
                if (SelectedTabChanging != null) SelectedTabChanging(this, selecting);
                if (selecting.Cancel) return false;
                ActiveTabChangingEventArgs activating = new ActiveTabChangingEventArgs(tab);
                if (ActiveTabChanging != null) ActiveTabChanging(this, activating);
                return !activating.Cancel;
            }
            finally { _changing = false; }
        }

        /// <summary>Takes the page shown as the selected tab; tabs added, removed or hidden change it without events.</summary>
        private void SyncSelected(bool raise)
        {
            UltraTab tab = TabOf(base.SelectedTab);
            if (tab == _selectedTab) return;
            _selectedTab = tab;
            if (!raise || _rebuilding) return;
            if (ActiveTabChanged != null) ActiveTabChanged(this, new ActiveTabChangedEventArgs(tab));
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            UltraTab tab = TabOf(e.TabPage);
            if (_rebuilding || _settingSelected || e.Cancel || tab == _selectedTab) return;
            e.Cancel = !RaiseChanging(tab);
        }

        protected override void OnSelected(TabControlEventArgs e)
        {
            base.OnSelected(e);
            if (!_rebuilding) SyncSelected(true);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!_rebuilding) SyncSelected(true);
        }

        /// <summary>Keeps the shared controls page out of the tab pages.</summary>
        private class TabControlCollection : System.Windows.Forms.TabControl.ControlCollection
        {
            private readonly UltraTabControl _owner;
            public TabControlCollection(UltraTabControl owner) : base(owner) { _owner = owner; }

            public override void Add(Control value)
            {
                UltraTabSharedControlsPage shared = value as UltraTabSharedControlsPage;
                // The shared page is only remembered and never joins the control, so its controls
                // are not shown on any page here, unlike Infragistics, which shows them on every
                // tab.
                if (shared != null) { _owner.SharedControlsPage = shared; return; }
                base.Add(value);
            }
        }
    }
}
