/*
 * A WinForms user control for editing a rack setting. It shows an auto-detection checkbox, a tray
 * editor chosen to fit the rack layout, and an MTP order combo. The caller assigns RackSetting and
 * then calls InitializeContorl, which builds the tray editor and loads the checkbox and the combo.
 * UpdateRackSettings later writes these values back and has the tray editor write its own part.
 * Checking auto-detection disables the tray and order panels. Exist reports whether any configured
 * device is an autosampler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public class RackControlUI : UserControl, IRackControlUI
    {
        private IConfiguration _configuration = null;
        /// <summary>
        /// The tray editor built by InitializeContorl. A new one replaces it each time that method
        /// runs.
        /// </summary>
        private IRackControlUI _trayUI = null;

        private IContainer components = null;
        private UltraPanel ultraPanel1;
        private UltraPanel _panelMTPOrder;
        private UltraComboEditor _comboMTPOrder;
        private UltraLabel ultraLabel1;
        private UltraPanel _panelTrayUI;
        private UltraPanel _panelAutoDetection;
        private UltraCheckEditor _checkAutoDetection;

        public RackControlUI(IConfiguration configuration)
        {
            _configuration = configuration;

            InitializeComponent();

            InitializeMTPOrder();
        }

        private void InitializeMTPOrder()
        {
            List<RackDataMap> mapList = RackDataMap.GetMTPOrderList();
            // The combo's Value is set from MTPOrder.ToString() and read back with Enum.Parse, so
            // each ID must be the name of an MTPOrderType member.
            this._comboMTPOrder.DataSource = mapList.ToList();
            this._comboMTPOrder.DisplayMember = "DisplayText";
            this._comboMTPOrder.ValueMember = "ID";
        }

        #region IRackControlUI implementation
        /// <summary>
        /// ラックのパラメータ情報
        /// </summary>
        public RackSetting RackSetting { get; set; }
        /// <summary>
        /// オートサンプラの存在確認
        /// </summary>
        public bool Exist()
        {
            // A UnitID that cannot be converted counts as UnitID.Unknown instead of throwing.
            return _configuration.DeviceSettingsList.Any(x =>
                x.UnitID.ToEnum<UnitID>(UnitID.Unknown).IsAutoSampler()
                );
        }
        /// <summary>
        /// コントロールの再構築
        /// </summary>
        public void InitializeContorl()
        {
            if (this.RackSetting == null) return;

            // トレイが存在したら消す
            if (_trayUI != null)
            {
                // Removes the previous tray editor so that only one is hosted in the panel.
                _panelTrayUI.ClientArea.Controls.Clear();
            }

            // マルチプルトレイかノーマルトレイか
            if (RackSetting.RackTypeMap.ContainsKey(RackPositionID.MP_M))
            {
                _trayUI = new TrayMP();
            }
            else
            {
                _trayUI = new TrayNormal();
            }

            // UIの初期化
            _trayUI.RackSetting = this.RackSetting;
            // RackSetting must be assigned before this call so the tray editor can build itself
            // from it.
            _trayUI.InitializeContorl();

            Control control = _trayUI as Control;
            control.Dock = DockStyle.Fill;
            // _panelTrayUI is docked Top, so its height decides the tray editor's space. The MTP
            // panel fills whatever is left.
            _panelTrayUI.Size = control.Size;   // デザイナで管理できないので、再設定
            _panelTrayUI.ClientArea.Controls.Add(control);

            // 自動取得設定
            _checkAutoDetection.Checked = RackSetting.EnableAutoDetection;
            _comboMTPOrder.Value = RackSetting.MTPOrder.ToString();
        }
        /// <summary>
        /// EE保存用のラック情報の更新
        /// </summary>
        public void UpdateRackSettings()
        {
            if (this.RackSetting == null) return;

            // 自動取得設定
            this.RackSetting.EnableAutoDetection = _checkAutoDetection.Checked;
            // Reverses the ToString() above: the selected item's string ID is parsed back into the
            // enum.
            this.RackSetting.MTPOrder = (MTPOrderType)Enum.Parse(typeof(MTPOrderType), (string)_comboMTPOrder.SelectedItem.DataValue);
            // 画面ごと更新
            _trayUI.UpdateRackSettings();
        }
        #endregion

        /// <summary>
        /// Setting Checked in InitializeContorl also raises this event when the value changes, so
        /// the panel states follow the loaded setting.
        /// </summary>
        private void _checkAutoDetection_CheckedChanged(object sender, EventArgs e)
        {
            _panelTrayUI.Enabled = !_checkAutoDetection.Checked;
            _panelMTPOrder.Enabled = !_checkAutoDetection.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out from the last one added: the auto-detection panel goes on
        /// top, the tray panel below it, and the MTP panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraPanel1 = new UltraPanel();
            this._panelMTPOrder = new UltraPanel();
            this._comboMTPOrder = new UltraComboEditor();
            this.ultraLabel1 = new UltraLabel();
            this._panelTrayUI = new UltraPanel();
            this._panelAutoDetection = new UltraPanel();
            this._checkAutoDetection = new UltraCheckEditor();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this._panelMTPOrder.ClientArea.SuspendLayout();
            this._panelMTPOrder.SuspendLayout();
            ((ISupportInitialize)(this._comboMTPOrder)).BeginInit();
            this._panelTrayUI.SuspendLayout();
            this._panelAutoDetection.ClientArea.SuspendLayout();
            this._panelAutoDetection.SuspendLayout();
            ((ISupportInitialize)(this._checkAutoDetection)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this._panelMTPOrder);
            this.ultraPanel1.ClientArea.Controls.Add(this._panelTrayUI);
            this.ultraPanel1.ClientArea.Controls.Add(this._panelAutoDetection);
            this.ultraPanel1.Dock = DockStyle.Fill;
            this.ultraPanel1.Location = new Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new Size(384, 231);
            this.ultraPanel1.TabIndex = 0;
            // 
            // _panelMTPOrder
            // 
            this._panelMTPOrder.ClientArea.Controls.Add(this._comboMTPOrder);
            this._panelMTPOrder.ClientArea.Controls.Add(this.ultraLabel1);
            this._panelMTPOrder.Dock = DockStyle.Fill;
            this._panelMTPOrder.Location = new Point(0, 199);
            this._panelMTPOrder.Name = "_panelMTPOrder";
            this._panelMTPOrder.Size = new Size(384, 32);
            this._panelMTPOrder.TabIndex = 2;
            // 
            // _comboMTPOrder
            // 
            this._comboMTPOrder.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._comboMTPOrder.Location = new Point(74, 6);
            this._comboMTPOrder.Name = "_comboMTPOrder";
            this._comboMTPOrder.Size = new Size(120, 21);
            this._comboMTPOrder.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new Point(6, 10);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(62, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "MTP order:";
            // 
            // _panelTrayUI
            // 
            this._panelTrayUI.Dock = DockStyle.Top;
            this._panelTrayUI.Location = new Point(0, 32);
            this._panelTrayUI.Name = "_panelTrayUI";
            this._panelTrayUI.Size = new Size(384, 167);
            this._panelTrayUI.TabIndex = 1;
            // 
            // _panelAutoDetection
            // 
            this._panelAutoDetection.ClientArea.Controls.Add(this._checkAutoDetection);
            this._panelAutoDetection.Dock = DockStyle.Top;
            this._panelAutoDetection.Location = new Point(0, 0);
            this._panelAutoDetection.Name = "_panelAutoDetection";
            this._panelAutoDetection.Size = new Size(384, 32);
            this._panelAutoDetection.TabIndex = 0;
            // 
            // _checkAutoDetection
            // 
            this._checkAutoDetection.Location = new Point(6, 6);
            this._checkAutoDetection.Name = "_checkAutoDetection";
            this._checkAutoDetection.Size = new Size(295, 20);
            this._checkAutoDetection.TabIndex = 0;
            this._checkAutoDetection.Text = "Automatic rack type detection";
            this._checkAutoDetection.CheckedChanged += new EventHandler(this._checkAutoDetection_CheckedChanged);
            // 
            // RackControlUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Name = "RackControlUI";
            this.Size = new Size(384, 231);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this._panelMTPOrder.ClientArea.ResumeLayout(false);
            this._panelMTPOrder.ClientArea.PerformLayout();
            this._panelMTPOrder.ResumeLayout(false);
            ((ISupportInitialize)(this._comboMTPOrder)).EndInit();
            this._panelTrayUI.ResumeLayout(false);
            this._panelAutoDetection.ClientArea.ResumeLayout(false);
            this._panelAutoDetection.ResumeLayout(false);
            ((ISupportInitialize)(this._checkAutoDetection)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
