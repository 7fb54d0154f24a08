// Stand-in for the Infragistics control library (Infragistics.Win.UltraWinProgressBar): the progress bar over a ProgressBar.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar, UltraControlBase
    {
        /// <summary>
        /// Only stored, like the settings below; Infragistics draws with them, this stub never.
        /// </summary>
        private AppearanceBase _appearance, _fillAppearance;

        public AppearanceBase Appearance { get { return _appearance ?? (_appearance = new Appearance()); } set { _appearance = value; } }
        public AppearanceBase FillAppearance { get { return _fillAppearance ?? (_fillAppearance = new Appearance()); } set { _fillAppearance = value; } }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public string StyleLibraryName { get; set; }
    }
}
