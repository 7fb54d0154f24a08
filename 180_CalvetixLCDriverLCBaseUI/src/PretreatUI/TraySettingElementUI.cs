/*
 * Shows one line of tray text in the tray group: either a rack's trays and name, or a
 * not-specified message.
 */
using System.Windows.Forms;

namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    public partial class TraySettingElementUI : UserControl
    {
        /// <summary> トレイ名とレイアウト名を表示するラベルフォーマットです。 </summary>
        private readonly string _trayLabelFormat = "{0}: {1}";

        public TraySettingElementUI()
        {
            this.InitializeComponent();
            AppStyleProcedure.SetStyle(this);
        }

        /// <summary>
        /// トレイ名とレイアウト名を、各ラベルに設定します。
        /// </summary>
        /// <param name="trayName">トレイ名</param>
        /// <param name="rackName">レイアウト名</param>
        public void SetLabels(string trayName, string rackName)
        {
            // For trayName "[1, 2]" and rackName "A" the text is "[1, 2]: A".
            this._ultraLabelTray.Text = string.Format(this._trayLabelFormat, trayName, rackName);
        }

        /// <summary>
        /// レイアウトの指定がないことを表示したいときにコールします。
        /// </summary>
        public void SetNotSpecifiedLabel()
        {
            this._ultraLabelTray.Text = Properties.Resources.Label_NotSpecified;
        }

    }
}
