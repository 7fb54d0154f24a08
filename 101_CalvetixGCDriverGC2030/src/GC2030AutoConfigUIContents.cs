/*
 * Builds the GC2030 auto-configuration panel: a communication-type radio group inside a group
 * frame, a serial-number drop-down and an IP address box stacked in a flow panel, and an
 * information label. The constructor reads GC2030OptionalSettings once to size the panel and label
 * and, when the USB driver check is on, to fill the label. UpdateUI must run after construction to
 * load data: it keeps the view model, matches every ID-bearing child control to a model entry by
 * ID, and hides controls that have no entry.
 */
namespace Calvetix.GCDriver.GC2030
{
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCDriver.GCUIControl;
    using Calvetix.GCGenericData;
    using Calvetix.GCGenericUI;
    using Calvetix.GCInfrastructureServices;

    /// <summary>
    /// GC2030自動構成定義を表すクラスのインスタンスを生成します。
    /// </summary>
    public class GC2030AutoConfigUIContents : UserControl, IRootDataUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Calvetix.GCDriver.GCUIControl.GroupLabelUI groupLabelUI1;

        /// <summary>
        /// This radio group and groupLabelUI1 both carry ID "CommunicationType", so UpdateUI hands
        /// both the same model entry.
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.EnumRadio_NonLabelUI enumRadio_GroupLabelUI1;

        private Calvetix.GCDriver.GCUIControl.IPAddressUI ipAddressUI1;

        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI enumDropDownUI1;

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// Shows the missing-USB-driver notice; it stays empty when the check is off or a driver is
        /// found.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInfo;

        /// <summary>
        /// ViewModel
        /// </summary>
        private IViewModelStruct _viewModel;

        /// <summary>
        /// このクラスのインスタンスを初期化します
        /// </summary>
        public GC2030AutoConfigUIContents()
        {
            // Must come first, because the following lines resize and fill controls that
            // InitializeComponent creates.
            this.InitializeComponent();

            // Example: with HideUSB false and the check on, the group is 450 wide and the panel
            // 454; with the check off, they are 300 and 304; with HideUSB true and the check on,
            // the group is 300 but the panel stays 454.
            var option = new GC2030OptionalSettings();
            // チェック中のメッセージ表示かつ（USB非表示 or チェックなし）なら、再度調整
            this.groupLabelUI1.Width = (!option.HideUSB && option.CheckUSBDriverAtAutoConfigUI) ? 450 : 300;
            // チェック中のメッセージ表示でないなら、454->304
            this.Width = option.CheckUSBDriverAtAutoConfigUI ? 454 : 304;
            this._ultraLabelInfo.Visible = !option.HideUSB && option.CheckUSBDriverAtAutoConfigUI;
            // Clears the designer placeholder "message", so the label shows nothing unless the
            // driver check below sets text.
            this._ultraLabelInfo.Text = string.Empty;
            if (option.CheckUSBDriverAtAutoConfigUI == true)
            {
                var checker = new DeviceDriverChecker();
                var usb32 = checker.IsInstalled(option.USBDriverInstallerGUID32, option.USBDriverName);
                var usb64 = checker.IsInstalled(option.USBDriverInstallerGUID64, option.USBDriverName);
                // Either installed driver, 32-bit or 64-bit, is enough to suppress the notice.
                var message = (usb32 || usb64) ? string.Empty : ErrorMessage.Information_NoUSBDriver;
                this._ultraLabelInfo.Text = message;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            var appearance28 = new Infragistics.Win.Appearance();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._ultraLabelInfo = new Infragistics.Win.Misc.UltraLabel();
            this.enumDropDownUI1 = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this.ipAddressUI1 = new Calvetix.GCDriver.GCUIControl.IPAddressUI();
            this.enumRadio_GroupLabelUI1 = new Calvetix.GCDriver.GCUIControl.EnumRadio_NonLabelUI();
            this.groupLabelUI1 = new Calvetix.GCDriver.GCUIControl.GroupLabelUI();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.enumDropDownUI1);
            this.flowLayoutPanel1.Controls.Add(this.ipAddressUI1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(100, 19);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(185, 50);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // _ultraLabelInfo
            // 
            appearance28.TextVAlignAsString = "Top";
            this._ultraLabelInfo.Appearance = appearance28;
            this._ultraLabelInfo.Location = new System.Drawing.Point(287, 19);
            this._ultraLabelInfo.Name = "_ultraLabelInfo";
            this._ultraLabelInfo.Size = new System.Drawing.Size(164, 48);
            this._ultraLabelInfo.TabIndex = 5;
            this._ultraLabelInfo.Text = "message";
            // 
            // enumDropDownUI1
            // 
            this.enumDropDownUI1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.enumDropDownUI1.ComboBoxWidth = 160;
            this.enumDropDownUI1.DisplayString = "";
            this.enumDropDownUI1.DropDownStyle = Infragistics.Win.DropDownStyle.Default;
            this.enumDropDownUI1.ID = "SerialNo";
            this.enumDropDownUI1.LabelWidth = 0;
            this.enumDropDownUI1.Location = new System.Drawing.Point(3, 1);
            this.enumDropDownUI1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.enumDropDownUI1.Name = "enumDropDownUI1";
            this.enumDropDownUI1.ReadOnly = false;
            this.enumDropDownUI1.Size = new System.Drawing.Size(180, 25);
            this.enumDropDownUI1.TabIndex = 1;
            // 
            // ipAddressUI1
            // 
            this.ipAddressUI1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ipAddressUI1.DisplayString = null;
            this.ipAddressUI1.ID = "IPAddress";
            this.ipAddressUI1.Location = new System.Drawing.Point(3, 27);
            this.ipAddressUI1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.ipAddressUI1.Name = "ipAddressUI1";
            this.ipAddressUI1.ReadOnly = false;
            this.ipAddressUI1.Size = new System.Drawing.Size(180, 21);
            this.ipAddressUI1.TabIndex = 3;
            this.ipAddressUI1.TextBoxWidth = 160;
            // 
            // enumRadio_GroupLabelUI1
            // 
            this.enumRadio_GroupLabelUI1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.enumRadio_GroupLabelUI1.DisplayString = "ultraGroupBox1";
            this.enumRadio_GroupLabelUI1.ID = "CommunicationType";
            this.enumRadio_GroupLabelUI1.Location = new System.Drawing.Point(13, 19);
            this.enumRadio_GroupLabelUI1.Name = "enumRadio_GroupLabelUI1";
            this.enumRadio_GroupLabelUI1.radioVerticalSpace = 12;
            this.enumRadio_GroupLabelUI1.ReadOnly = false;
            this.enumRadio_GroupLabelUI1.Size = new System.Drawing.Size(84, 50);
            this.enumRadio_GroupLabelUI1.TabIndex = 0;
            // 
            // groupLabelUI1
            // 
            this.groupLabelUI1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.groupLabelUI1.DisplayString = "ultraGroupBox1";
            this.groupLabelUI1.ID = "CommunicationType";
            this.groupLabelUI1.Location = new System.Drawing.Point(3, 3);
            this.groupLabelUI1.Name = "groupLabelUI1";
            this.groupLabelUI1.ReadOnly = false;
            this.groupLabelUI1.Size = new System.Drawing.Size(450, 70);
            this.groupLabelUI1.TabIndex = 2;
            // 
            // GC2030AutoConfigUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraLabelInfo);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.enumRadio_GroupLabelUI1);
            this.Controls.Add(this.groupLabelUI1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name = "GC2030AutoConfigUIContents";
            this.Size = new System.Drawing.Size(454, 76);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// ViewModelの内容で画面を更新します。
        /// </summary>
        /// <param name="viewModel"></param>
        public void UpdateUI(IViewModelStruct viewModel)
        {
            this._viewModel = viewModel;

            // 通信種類で「USB」を使えるかどうかは、ユーザー設定ファイルで指定する。
            var autoConfigInfo = new GCZAutoConfigInfo();
            // This ID selects the one model entry whose Enabled state is bound to its control in
            // the loop below.
            var USBName = autoConfigInfo.CommunicationType.GetID();

            // USB ComboBox事前調整
            var uiGetter = new UIControlGetter();
            // Each control returned here exposes an ID that is looked up in the view model.
            var iIDDataUIControls = uiGetter.GetAllIIDDataUIControls(this);

            foreach (var oneUI in iIDDataUIControls)
            {
                // Only the first entry with a matching ID is used, so a later entry with the same
                // ID is ignored.
                var model = viewModel.FirstOrDefault(one => one.ID == oneUI.ID);
                if (model != null)
                {
                    oneUI.UpdateViewModel(model);

                    // 通信種類のときは、有効状態をモデルに連動させる
                    var control = oneUI as UserControl;
                    if (model.ID == USBName && control != null)
                    {
                        // Binding makes the control's Enabled property follow the model's Enabled
                        // property.
                        control.DataBindings.Add("Enabled", model, "Enabled");
                    }
                }
                else
                {
                    // データがないなら見えなくする。
                    var control = oneUI as UserControl;
                    if (control != null)
                    {
                        // Only UserControl instances can be hidden here, so any other control
                        // without data stays visible.
                        control.Visible = false;
                    }
                }
            }
        }

    }
}
