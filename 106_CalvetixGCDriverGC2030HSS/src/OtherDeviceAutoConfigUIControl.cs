/*
 * Shows one peripheral device's auto-configuration screen under a "use" check box tied to the
 * device data's Using flag. The box starts from Using and writes every change straight back to it.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030HSS
{
    /// <summary>
    /// 周辺装置のオートコンフィグ画面を「使用する」チェックと共に表示するコントロール
    /// </summary>
    public class OtherDeviceAutoConfigUIControl : UserControl
    {
        private readonly CheckBox _chkUsing;
        private readonly GCAutoConfigDeviceData _deviceData;

        public OtherDeviceAutoConfigUIControl(GCAutoConfigDeviceData deviceData)
        {
            _deviceData = deviceData;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // チェックは装置データのUsingと結び付ける（Usingが装置画面の有効/無効を切り替える）
            _chkUsing = new CheckBox();
            _chkUsing.AutoSize = true;
            _chkUsing.Dock = DockStyle.Top;
            _chkUsing.Text = string.Format(CombinedAutoConfigUIResource.Format_Using, deviceData.DisplayName);
            _chkUsing.Checked = deviceData.Using;
            _chkUsing.CheckedChanged += (sender, e) => _deviceData.Using = _chkUsing.Checked;

            // The as-cast gives null when the device screen is not a UserControl; then only the
            // check box is shown.
            UserControl deviceUI = deviceData.AutoConfigUI as UserControl;
            if (deviceUI != null)
            {
                deviceUI.Dock = DockStyle.Top;
                this.Controls.Add(deviceUI);
            }
            // The check box is added after the device screen so that, with both docked Top,
            // WinForms docks it first and it sits above the screen.
            this.Controls.Add(_chkUsing);
        }
    }
}
