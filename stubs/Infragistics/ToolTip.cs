// Stand-in for the Infragistics control library (Infragistics.Win.UltraWinToolTip): tool tips of controls through a ToolTip.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        private AppearanceBase _appearance;

        /// <summary>
        /// toolTipImage is ignored in this stub, while the library shows that image on the tip.
        /// </summary>
        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            ToolTipText = toolTipText;
            ToolTipTitle = toolTipTitle;
            Enabled = enabled;
        }

        public string ToolTipText { get; set; }
        internal string ToolTipTitle { get; private set; }
        public DefaultableBoolean Enabled { get; set; }
        public AppearanceBase Appearance { get { return _appearance ?? (_appearance = new Appearance()); } set { _appearance = value; } }
    }

    /// <summary>Gives each control the text of its tool tip info; a null or disabled info removes the tip.</summary>
    public class UltraToolTipManager : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private AppearanceBase _appearance;

        public UltraToolTipManager() { }
        public UltraToolTipManager(IContainer container) { container.Add(this); }

        public ContainerControl ContainingControl { get; set; }
        public ToolTipDisplayStyle DisplayStyle { get; set; }
        public AppearanceBase Appearance { get { return _appearance ?? (_appearance = new Appearance()); } set { _appearance = value; } }

        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            bool show = info != null && info.Enabled != DefaultableBoolean.False;
            _toolTip.SetToolTip(control, show ? info.ToolTipText : null);
            _toolTip.IsBalloon = DisplayStyle == ToolTipDisplayStyle.BalloonTip;
            // One shared WinForms ToolTip holds a single title, so the title set last shows on
            // every control's tip, unlike the library, which keeps one per control.
            _toolTip.ToolTipTitle = show ? info.ToolTipTitle ?? string.Empty : string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
