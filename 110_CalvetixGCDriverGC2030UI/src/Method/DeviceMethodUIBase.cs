/*
 * Base user control for one device's method settings screen. It shows a header with a title,
 * device icon, line sub-header and end-time control, an error strip, and `_pnlNormal` and
 * `_pnlAdvance` panels that derived classes fill. `SetViewModel` must run first: it stores the
 * view model struct and config, then subscribes to `UIValueChanged` on every ID-carrying child
 * control. Reported messages are kept per control, keyed by tab-index path, in sorted error and
 * warning lists. The first error is shown in the strip, or the first warning when no error exists.
 * `UpdateUI`, `ValidateUI` and `NotifyMethodXMLSet` look up each child's view model by ID inside
 * the stored struct.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030GasFlowCalc;

using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// デバイス設定UI基底クラス
    /// </summary>
    public partial class DeviceMethodUIBase : UserControl , IDeviceMethodUI
    {
        #region デザイナー作成コード

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, which owns the two ErrorProviders and the ImageList
            // created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceMethodUIBase));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this._pnlHeader = new Infragistics.Win.Misc.UltraPanel();
            this._endTimeUI = new Calvetix.GCDriver.GC2030UI.Method.UIControl.EndTimeUI();
            this._lblSubHeader = new Infragistics.Win.Misc.UltraLabel();
            this._pictDeviceIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._lblHeader = new Infragistics.Win.Misc.UltraLabel();
            this._pnlErrorInfo = new Infragistics.Win.Misc.UltraPanel();
            this._lblError = new Infragistics.Win.Misc.UltraLabel();
            this._lblBack = new Infragistics.Win.Misc.UltraLabel();
            this._pnlMain = new Infragistics.Win.Misc.UltraPanel();
            this._pnlNormal = new Infragistics.Win.Misc.UltraPanel();
            this._pnlAdvance = new Infragistics.Win.Misc.UltraPanel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._warningProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            this._pnlHeader.ClientArea.SuspendLayout();
            this._pnlHeader.SuspendLayout();
            this._pnlErrorInfo.ClientArea.SuspendLayout();
            this._pnlErrorInfo.SuspendLayout();
            this._pnlMain.ClientArea.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlNormal.SuspendLayout();
            this._pnlAdvance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warningProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnlHeader
            // 
            resources.ApplyResources(this._pnlHeader, "_pnlHeader");
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            resources.ApplyResources(appearance1, "appearance1");
            this._pnlHeader.Appearance = appearance1;
            this._pnlHeader.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            // 
            // _pnlHeader.ClientArea
            // 
            resources.ApplyResources(this._pnlHeader.ClientArea, "_pnlHeader.ClientArea");
            this._pnlHeader.ClientArea.Controls.Add(this._endTimeUI);
            this._pnlHeader.ClientArea.Controls.Add(this._lblSubHeader);
            this._pnlHeader.ClientArea.Controls.Add(this._pictDeviceIcon);
            this._pnlHeader.ClientArea.Controls.Add(this._lblHeader);
            this._errorProvider.SetError(this._pnlHeader.ClientArea, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._pnlHeader.ClientArea, MethodUIResources.ECategory_Common);
            this._warningProvider.SetIconAlignment(this._pnlHeader.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlHeader.ClientArea.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._pnlHeader.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlHeader.ClientArea.IconAlignment1"))));
            this._warningProvider.SetIconPadding(this._pnlHeader.ClientArea, ((int)(resources.GetObject("_pnlHeader.ClientArea.IconPadding"))));
            this._errorProvider.SetIconPadding(this._pnlHeader.ClientArea, ((int)(resources.GetObject("_pnlHeader.ClientArea.IconPadding1"))));
            this._errorProvider.SetError(this._pnlHeader, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._pnlHeader, MethodUIResources.ECategory_Common);
            this._pnlHeader.ForeColor = System.Drawing.Color.DimGray;
            this._warningProvider.SetIconAlignment(this._pnlHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlHeader.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._pnlHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlHeader.IconAlignment1"))));
            this._errorProvider.SetIconPadding(this._pnlHeader, ((int)(resources.GetObject("_pnlHeader.IconPadding"))));
            this._warningProvider.SetIconPadding(this._pnlHeader, ((int)(resources.GetObject("_pnlHeader.IconPadding1"))));
            this._pnlHeader.Name = "_pnlHeader";
            this._pnlHeader.TabStop = false;
            // 
            // _endTimeUI
            // 
            resources.ApplyResources(this._endTimeUI, "_endTimeUI");
            this._endTimeUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._endTimeUI.BackColor = System.Drawing.Color.Transparent;
            this._endTimeUI.DisplayString = "End time:";
            this._endTimeUI.EndTimeValue = 0D;
            this._errorProvider.SetError(this._endTimeUI, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._endTimeUI, MethodUIResources.ECategory_Common);
            this._endTimeUI.ForeColor = System.Drawing.Color.Black;
            this._errorProvider.SetIconAlignment(this._endTimeUI, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_endTimeUI.IconAlignment"))));
            this._warningProvider.SetIconAlignment(this._endTimeUI, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_endTimeUI.IconAlignment1"))));
            this._errorProvider.SetIconPadding(this._endTimeUI, ((int)(resources.GetObject("_endTimeUI.IconPadding"))));
            this._warningProvider.SetIconPadding(this._endTimeUI, ((int)(resources.GetObject("_endTimeUI.IconPadding1"))));
            this._endTimeUI.ID = null;
            this._endTimeUI.LabelWidth = 100;
            this._endTimeUI.Name = "_endTimeUI";
            this._endTimeUI.ReadOnly = false;
            this._endTimeUI.ValueWidth = 80;
            // 
            // _lblSubHeader
            // 
            resources.ApplyResources(this._lblSubHeader, "_lblSubHeader");
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._lblSubHeader.Appearance = appearance5;
            this._errorProvider.SetError(this._lblSubHeader, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._lblSubHeader, MethodUIResources.ECategory_Common);
            this._warningProvider.SetIconAlignment(this._lblSubHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_lblSubHeader.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._lblSubHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_lblSubHeader.IconAlignment1"))));
            this._errorProvider.SetIconPadding(this._lblSubHeader, ((int)(resources.GetObject("_lblSubHeader.IconPadding"))));
            this._warningProvider.SetIconPadding(this._lblSubHeader, ((int)(resources.GetObject("_lblSubHeader.IconPadding1"))));
            this._lblSubHeader.Name = "_lblSubHeader";
            // 
            // _pictDeviceIcon
            // 
            resources.ApplyResources(this._pictDeviceIcon, "_pictDeviceIcon");
            this._pictDeviceIcon.BackColor = System.Drawing.Color.Transparent;
            this._pictDeviceIcon.BorderShadowColor = System.Drawing.Color.Empty;
            this._errorProvider.SetError(this._pictDeviceIcon, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._pictDeviceIcon, MethodUIResources.ECategory_Common);
            this._errorProvider.SetIconAlignment(this._pictDeviceIcon, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pictDeviceIcon.IconAlignment"))));
            this._warningProvider.SetIconAlignment(this._pictDeviceIcon, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pictDeviceIcon.IconAlignment1"))));
            this._errorProvider.SetIconPadding(this._pictDeviceIcon, ((int)(resources.GetObject("_pictDeviceIcon.IconPadding"))));
            this._warningProvider.SetIconPadding(this._pictDeviceIcon, ((int)(resources.GetObject("_pictDeviceIcon.IconPadding1"))));
            this._pictDeviceIcon.ImageTransparentColor = System.Drawing.Color.Navy;
            this._pictDeviceIcon.Name = "_pictDeviceIcon";
            // 
            // _lblHeader
            // 
            resources.ApplyResources(this._lblHeader, "_lblHeader");
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisWord;
            this._lblHeader.Appearance = appearance6;
            this._errorProvider.SetError(this._lblHeader, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._lblHeader, MethodUIResources.ECategory_Common);
            this._warningProvider.SetIconAlignment(this._lblHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_lblHeader.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._lblHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_lblHeader.IconAlignment1"))));
            this._errorProvider.SetIconPadding(this._lblHeader, ((int)(resources.GetObject("_lblHeader.IconPadding"))));
            this._warningProvider.SetIconPadding(this._lblHeader, ((int)(resources.GetObject("_lblHeader.IconPadding1"))));
            this._lblHeader.Name = "_lblHeader";
            this._lblHeader.UseMnemonic = false;
            // 
            // _pnlErrorInfo
            // 
            resources.ApplyResources(this._pnlErrorInfo, "_pnlErrorInfo");
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            resources.ApplyResources(appearance2, "appearance2");
            this._pnlErrorInfo.Appearance = appearance2;
            this._pnlErrorInfo.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            // 
            // _pnlErrorInfo.ClientArea
            // 
            resources.ApplyResources(this._pnlErrorInfo.ClientArea, "_pnlErrorInfo.ClientArea");
            this._pnlErrorInfo.ClientArea.Controls.Add(this._lblError);
            this._pnlErrorInfo.ClientArea.Controls.Add(this._lblBack);
            this._errorProvider.SetError(this._pnlErrorInfo.ClientArea, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._pnlErrorInfo.ClientArea, MethodUIResources.ECategory_Common);
            this._warningProvider.SetIconAlignment(this._pnlErrorInfo.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlErrorInfo.ClientArea.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._pnlErrorInfo.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlErrorInfo.ClientArea.IconAlignment1"))));
            this._warningProvider.SetIconPadding(this._pnlErrorInfo.ClientArea, ((int)(resources.GetObject("_pnlErrorInfo.ClientArea.IconPadding"))));
            this._errorProvider.SetIconPadding(this._pnlErrorInfo.ClientArea, ((int)(resources.GetObject("_pnlErrorInfo.ClientArea.IconPadding1"))));
            this._errorProvider.SetError(this._pnlErrorInfo, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._pnlErrorInfo, MethodUIResources.ECategory_Common);
            this._pnlErrorInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this._warningProvider.SetIconAlignment(this._pnlErrorInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlErrorInfo.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._pnlErrorInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlErrorInfo.IconAlignment1"))));
            this._errorProvider.SetIconPadding(this._pnlErrorInfo, ((int)(resources.GetObject("_pnlErrorInfo.IconPadding"))));
            this._warningProvider.SetIconPadding(this._pnlErrorInfo, ((int)(resources.GetObject("_pnlErrorInfo.IconPadding1"))));
            this._pnlErrorInfo.Name = "_pnlErrorInfo";
            this._pnlErrorInfo.TabStop = false;
            // 
            // _lblError
            // 
            resources.ApplyResources(this._lblError, "_lblError");
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ForeColorDisabled = System.Drawing.Color.White;
            resources.ApplyResources(appearance3, "appearance3");
            this._lblError.Appearance = appearance3;
            this._errorProvider.SetError(this._lblError, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._lblError, MethodUIResources.ECategory_Common);
            this._warningProvider.SetIconAlignment(this._lblError, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_lblError.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._lblError, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_lblError.IconAlignment1"))));
            this._errorProvider.SetIconPadding(this._lblError, ((int)(resources.GetObject("_lblError.IconPadding"))));
            this._warningProvider.SetIconPadding(this._lblError, ((int)(resources.GetObject("_lblError.IconPadding1"))));
            this._lblError.Name = "_lblError";
            // 
            // _lblBack
            // 
            resources.ApplyResources(this._lblBack, "_lblBack");
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            appearance4.ForeColor = System.Drawing.Color.White;
            appearance4.ForeColorDisabled = System.Drawing.Color.White;
            resources.ApplyResources(appearance4, "appearance4");
            this._lblBack.Appearance = appearance4;
            this._errorProvider.SetError(this._lblBack, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._lblBack, MethodUIResources.ECategory_Common);
            this._warningProvider.SetIconAlignment(this._lblBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_lblBack.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._lblBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_lblBack.IconAlignment1"))));
            this._errorProvider.SetIconPadding(this._lblBack, ((int)(resources.GetObject("_lblBack.IconPadding"))));
            this._warningProvider.SetIconPadding(this._lblBack, ((int)(resources.GetObject("_lblBack.IconPadding1"))));
            this._lblBack.Name = "_lblBack";
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            // 
            // _pnlMain.ClientArea
            // 
            resources.ApplyResources(this._pnlMain.ClientArea, "_pnlMain.ClientArea");
            this._pnlMain.ClientArea.Controls.Add(this._pnlNormal);
            this._pnlMain.ClientArea.Controls.Add(this._pnlAdvance);
            this._errorProvider.SetError(this._pnlMain.ClientArea, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._pnlMain.ClientArea, MethodUIResources.ECategory_Common);
            this._warningProvider.SetIconAlignment(this._pnlMain.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlMain.ClientArea.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._pnlMain.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlMain.ClientArea.IconAlignment1"))));
            this._warningProvider.SetIconPadding(this._pnlMain.ClientArea, ((int)(resources.GetObject("_pnlMain.ClientArea.IconPadding"))));
            this._errorProvider.SetIconPadding(this._pnlMain.ClientArea, ((int)(resources.GetObject("_pnlMain.ClientArea.IconPadding1"))));
            this._errorProvider.SetError(this._pnlMain, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._pnlMain, MethodUIResources.ECategory_Common);
            this._warningProvider.SetIconAlignment(this._pnlMain, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlMain.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._pnlMain, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlMain.IconAlignment1"))));
            this._errorProvider.SetIconPadding(this._pnlMain, ((int)(resources.GetObject("_pnlMain.IconPadding"))));
            this._warningProvider.SetIconPadding(this._pnlMain, ((int)(resources.GetObject("_pnlMain.IconPadding1"))));
            this._pnlMain.Name = "_pnlMain";
            // 
            // _pnlNormal
            // 
            resources.ApplyResources(this._pnlNormal, "_pnlNormal");
            // 
            // _pnlNormal.ClientArea
            // 
            resources.ApplyResources(this._pnlNormal.ClientArea, "_pnlNormal.ClientArea");
            this._errorProvider.SetError(this._pnlNormal.ClientArea, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._pnlNormal.ClientArea, MethodUIResources.ECategory_Common);
            this._warningProvider.SetIconAlignment(this._pnlNormal.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlNormal.ClientArea.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._pnlNormal.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlNormal.ClientArea.IconAlignment1"))));
            this._warningProvider.SetIconPadding(this._pnlNormal.ClientArea, ((int)(resources.GetObject("_pnlNormal.ClientArea.IconPadding"))));
            this._errorProvider.SetIconPadding(this._pnlNormal.ClientArea, ((int)(resources.GetObject("_pnlNormal.ClientArea.IconPadding1"))));
            this._errorProvider.SetError(this._pnlNormal, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._pnlNormal, MethodUIResources.ECategory_Common);
            this._warningProvider.SetIconAlignment(this._pnlNormal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlNormal.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._pnlNormal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlNormal.IconAlignment1"))));
            this._errorProvider.SetIconPadding(this._pnlNormal, ((int)(resources.GetObject("_pnlNormal.IconPadding"))));
            this._warningProvider.SetIconPadding(this._pnlNormal, ((int)(resources.GetObject("_pnlNormal.IconPadding1"))));
            this._pnlNormal.Name = "_pnlNormal";
            // 
            // _pnlAdvance
            // 
            resources.ApplyResources(this._pnlAdvance, "_pnlAdvance");
            this._pnlAdvance.AutoScroll = true;
            // 
            // _pnlAdvance.ClientArea
            // 
            resources.ApplyResources(this._pnlAdvance.ClientArea, "_pnlAdvance.ClientArea");
            this._errorProvider.SetError(this._pnlAdvance.ClientArea, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._pnlAdvance.ClientArea, MethodUIResources.ECategory_Common);
            this._warningProvider.SetIconAlignment(this._pnlAdvance.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlAdvance.ClientArea.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._pnlAdvance.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlAdvance.ClientArea.IconAlignment1"))));
            this._warningProvider.SetIconPadding(this._pnlAdvance.ClientArea, ((int)(resources.GetObject("_pnlAdvance.ClientArea.IconPadding"))));
            this._errorProvider.SetIconPadding(this._pnlAdvance.ClientArea, ((int)(resources.GetObject("_pnlAdvance.ClientArea.IconPadding1"))));
            this._errorProvider.SetError(this._pnlAdvance, MethodUIResources.ECategory_Common);
            this._warningProvider.SetError(this._pnlAdvance, MethodUIResources.ECategory_Common);
            this._warningProvider.SetIconAlignment(this._pnlAdvance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlAdvance.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this._pnlAdvance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlAdvance.IconAlignment1"))));
            this._errorProvider.SetIconPadding(this._pnlAdvance, ((int)(resources.GetObject("_pnlAdvance.IconPadding"))));
            this._warningProvider.SetIconPadding(this._pnlAdvance, ((int)(resources.GetObject("_pnlAdvance.IconPadding1"))));
            this._pnlAdvance.Name = "_pnlAdvance";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            resources.ApplyResources(this._errorProvider, "_errorProvider");
            // 
            // _warningProvider
            // 
            this._warningProvider.ContainerControl = this;
            resources.ApplyResources(this._warningProvider, "_warningProvider");
            // 
            // _imageList
            // 
            this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList.Images.SetKeyName(0, "Expand_Down");
            this._imageList.Images.SetKeyName(1, "Expand_Right");
            this._imageList.Images.SetKeyName(2, "Expand_Left");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlErrorInfo);
            this.Controls.Add(this._pnlHeader);
            this._warningProvider.SetError(this, MethodUIResources.ECategory_Common);
            this._errorProvider.SetError(this, MethodUIResources.ECategory_Common);
            this._warningProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this._errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment1"))));
            this._warningProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this._errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding1"))));
            this.Name = "DeviceMethodUIBase";
            this._pnlHeader.ClientArea.ResumeLayout(false);
            this._pnlHeader.ResumeLayout(false);
            this._pnlErrorInfo.ClientArea.ResumeLayout(false);
            this._pnlErrorInfo.ResumeLayout(false);
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warningProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ヘッダー部分のパネル
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _pnlHeader;

        /// <summary>
        /// サブヘッダー部分のラベル
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _lblSubHeader;

        /// <summary>
        /// アイコン部分の画像
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _pictDeviceIcon;

        /// <summary>
        /// ヘッダー部分のラベル
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _lblHeader;

        /// <summary>
        /// エラー・警告情報を管理するクラス
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;

        /// <summary>
        /// メイン部分のパネル
        /// </summary>
        protected Infragistics.Win.Misc.UltraPanel _pnlMain;

        /// <summary>
        /// エラー表示部分のパネル
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _pnlErrorInfo;

        /// <summary>
        /// エラーを表示するラベル
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _lblError;

        /// <summary>
        /// エラーを表示する黒帯のラベル
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _lblBack;

        /// <summary>
        /// End timeの設定UI
        /// </summary>
        private Calvetix.GCDriver.GC2030UI.Method.UIControl.EndTimeUI _endTimeUI;

        /// <summary>
        /// 警告情報を管理するクラス
        /// </summary>
        private System.Windows.Forms.ErrorProvider _warningProvider;

        /// <summary>
        /// 通常部分のパネル
        /// </summary>
        protected Infragistics.Win.Misc.UltraPanel _pnlNormal;

        /// <summary>
        /// 折りたたみボタンの画像リストです。
        /// </summary>
        private ImageList _imageList;

        /// <summary>
        /// 折り畳み部分のパネル
        /// </summary>
        protected Infragistics.Win.Misc.UltraPanel _pnlAdvance;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceMethodUIBase()
        {
            // Every designer field is created here, so nothing below may run before this call.
            this.InitializeComponent();

            // Overrides the resource-loaded icon alignment for the error label so both the error
            // and warning icons sit left of the message text.
            this._errorProvider.SetIconAlignment(this._lblError, ErrorIconAlignment.MiddleLeft);
            this._warningProvider.SetIconAlignment(this._lblError, ErrorIconAlignment.MiddleLeft);
            // F1 on this control goes through the handler below, which delegates to the
            // overridable `ShowHelp(Control)`.
            this.HelpRequested += new HelpEventHandler(this.DeviceMethodUIBase_HelpRequested);
        }

        #region プロパティ

        /// <summary>
        /// メソッド構造体
        /// </summary>
        protected IViewModelStruct MethodViewModelStruct { get; set; }

        /// <summary>
        /// 装置構成情報
        /// </summary>
        protected GCZConfigData ConfigData { get; set; }

        /// <summary>
        /// 対応するメソッドデータのID
        /// </summary>
        protected List<string> MethodDataIDList
        {
            get
            {
                return this._mehthodDataIDList;
            }
            set
            {
                // A null assignment becomes an empty list, so the loops in `ValidateUI` and
                // `NotifyMethodXMLSet` never see null.
                this._mehthodDataIDList = (value != null) ? value : new List<string>();
            }
        }

        /// <summary>
        /// Titles of up to 25 characters get 12pt and longer ones get 10pt. For example, a
        /// 26-character title drops to 10pt. `displayString` must not be null, because its Length
        /// is read.
        /// </summary>
        private float GetFontSize(string displayString)
        {
            if (displayString.Length <= 25)
            {
                return 12f;
            }

            return 10f;
        }

        /// <summary>
        /// 上部のタイトル
        /// </summary>
        public string MethodUITitle
        {
            get
            {
                return this._lblHeader.Text;
            }
            set
            {
                // The font size depends only on the new text's length, so setting the title again
                // recomputes it each time.
                float fontSize = this.GetFontSize(value);

                // Keeps the label's current font family and falls back to a fixed family name only
                // when no font or family is available.
                string fontName = ((this._lblHeader.Font != null) && (this._lblHeader.Font.FontFamily != null)) ? this._lblHeader.Font.FontFamily.Name : "Microsoft Sans Serif";

                // フォント自体は小さくなるので、小さいフォントのテキストが残ると見栄えが悪い
                this._lblHeader.Visible = false;
                // The new Font is built before the old one is disposed, because the old family
                // name was already captured above.
                var font = new Font(fontName, fontSize);
                // The label's previous Font object is disposed and cleared before the new one is
                // assigned.
                this._lblHeader.Font.Dispose();
                this._lblHeader.Font = null;
                this._lblHeader.Font = font;
                this._lblHeader.Text = value;
                // The label is shown again only after both font and text are in place.
                this._lblHeader.Visible = true;
            }
        }

        /// <summary>
        /// 上部のデバイスアイコンの画像
        /// </summary>
        public Image DeviceIcon
        {
            get
            {
                return this._pictDeviceIcon.Image as Image;
            }
            set
            {
                this._pictDeviceIcon.Image = value;
            }
        }

        /// <summary>
        /// ライン番号（該当しない場合は０）
        /// </summary>
        public int LineNo
        {
            get
            {
                return this._lineNo;
            }
            set
            {
                this._lineNo = value;

                var lineIDProvider = new GCZEnumResourceProvider();

                // Converts the integer through its string form into ELineNo.
                var eLineNo = (ELineNo)Enum.Parse(typeof(ELineNo), this._lineNo.ToString());

                // `NotInLine` hides the sub-header entirely. Any other value shows the text the
                // resource provider returns for it.
                if ( eLineNo == ELineNo.NotInLine )
                {
                    this._lblSubHeader.Text = string.Empty;
                    this._lblSubHeader.Visible = false;
                }
                else
                {
                    this._lblSubHeader.Text = lineIDProvider.Get(eLineNo);
                    this._lblSubHeader.Visible = true;
                }
            }
        }

        #endregion

        #region フィールド

        /// <summary>
        /// エラー情報リスト
        /// </summary>
        private SortedList<string, ErrorInformation> _errorList = new SortedList<string, ErrorInformation>();

        /// <summary>
        /// 警告情報リスト
        /// </summary>
        private SortedList<string, ErrorInformation> _warningList = new SortedList<string, ErrorInformation>();

        /// <summary>
        /// デバイスを表現する画像のリスト
        /// </summary>
        private Dictionary<EDeviceKind, Image> _deviceImageList = new Dictionary<EDeviceKind, Image>();

        /// <summary>
        /// 対応するメソッドデータのID
        /// </summary>
        private List<string> _mehthodDataIDList = new List<string>();

        /// <summary>
        /// ヘルプのID
        /// </summary>
        protected GC2030HelpID _helpID = GC2030HelpID.Method_Main;

        /// <summary>
        /// Backing field for `LineNo`; only the property setter updates the sub-header, so write
        /// through the property.
        /// </summary>
        private int _lineNo;

        #endregion

        #region Public メソッド

        /// <summary>
        /// 独自にエラーメッセージを設定する
        /// </summary>
        /// <param name="target">設定したいコントロール</param>
        /// <param name="id">ユニークなエラーID</param>
        /// <param name="errorText">エラーメッセージ</param>
        protected virtual void AddErrorMessage( System.Windows.Forms.Control target, string id, string errorText )
        {
            // Messages are keyed by the control's tab-index path rather than by `id`. Each control
            // therefore holds at most one error, and controls that share a path share an entry.
            string tabIndexStr = this.GetTabIndexString( target );

            var errorInformation = new ErrorInformation( target, tabIndexStr, id, errorText );

            lock (this._errorList)
            {
                // Removing first replaces any earlier message for this control. A null or empty
                // `errorText` thus clears the control's error without adding a new one.
                this._errorList.Remove( errorInformation.TabIndexStr );
                if ( string.IsNullOrEmpty( errorInformation.Message ) == false )
                {
                    this._errorList.Add( errorInformation.TabIndexStr, errorInformation );
                }
            }

            // The strip is redrawn after every change, including a clear.
            this.RefreshErrorDisplay();
        }

        /// <summary>
        /// 独自に警告エラーメッセージを設定する
        /// </summary>
        /// <param name="target">設定したいコントロール</param>
        /// <param name="id">ユニークなエラーID</param>
        /// <param name="errorText">エラーメッセージ</param>
        protected virtual void AddWarningMessage( System.Windows.Forms.Control target, string id, string errorText )
        {
            // Same keying as errors, but in the separate warning list, so one control can hold an
            // error and a warning at once.
            string tabIndexStr = this.GetTabIndexString( target );

            var errorInformation = new ErrorInformation( target, tabIndexStr, id, errorText );

            lock (this._warningList)
            {
                // An empty message clears the control's warning.
                this._warningList.Remove( errorInformation.TabIndexStr );
                if ( string.IsNullOrEmpty( errorInformation.Message ) == false )
                {
                    this._warningList.Add( errorInformation.TabIndexStr, errorInformation );
                }
            }

            // A warning only becomes visible when the error list is empty.
            this.RefreshErrorDisplay();
        }

        /// <summary>
        /// エラーメッセージを更新する
        /// </summary>
        private void RefreshErrorDisplay()
        {
            // Shows the entry with the smallest key. Keys compare as strings, so "1.10" sorts
            // before "1.2" and is shown first.
            string errorMessage = string.Empty;

            lock (this._errorList)
            {
                if ( this._errorList.Count > 0 )
                {
                    // Line breaks become spaces so the message fits the single-line label.
                    errorMessage = this._errorList.Values[ 0 ].Message.Replace( Environment.NewLine, " " );
                }
            }
            
            // Setting an empty string on the error provider removes its icon.
            this._errorProvider.SetError(this._lblError, errorMessage );
            
            // Errors take priority: the warning list is consulted only when no error text was
            // found.
            if (string.IsNullOrEmpty(errorMessage)) 
            {
                errorMessage = string.Empty;
                lock ( this._warningList )
                {
                    if ( this._warningList.Count > 0 )
                    {
                        errorMessage = this._warningList.Values[ 0 ].Message.Replace( Environment.NewLine, " " );
                    }
                }
                this._warningProvider.SetError(this._lblError, errorMessage );
            }
            else
            {
                // The warning icon is cleared while an error is displayed, so only one icon shows
                // at a time.
                this._warningProvider.SetError(this._lblError, string.Empty );
            }
            // The label text holds whichever message won, or empty when both lists are empty.
            this._lblError.Text = errorMessage;
        }

        /// <summary>
        /// Uses the image keys registered in `InitializeComponent`: the right-pointing image when
        /// collapsed and the down image when expanded. The box header is also removed from the tab
        /// order.
        /// </summary>
        protected void SetExpandImage( Infragistics.Win.Misc.UltraExpandableGroupBox expandableGroupBox)
        {
            expandableGroupBox.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            expandableGroupBox.HeaderCollapsedAppearance.Image = this._imageList.Images[ "Expand_Right" ];
            expandableGroupBox.HeaderExpandedAppearance.Image = this._imageList.Images[ "Expand_Down" ];
            expandableGroupBox.TabStop = false;
        }
        
        /// <summary>
        /// ユーザーコントロールのヘルプを表示する
        /// </summary>
        public bool ShowHelp()
        {
            // Uses this control itself as the help parent.
            return this.ShowHelp(this);
        }

        /// <summary>
        /// ヘルプを表示する
        /// （階層のパスが使いたかったら継承先で ShowHelp を呼ぶ様にして）
        /// </summary>
        protected virtual bool ShowHelp(Control parent)
        {
            // `_helpID` defaults to `Method_Main`; derived screens can assign their own ID before
            // help is requested.
            return GC2030HelpLauncher.ShowHelp(parent, this._helpID);
        }

        /// <summary>
        /// コントロールのタブインデックス階層を文字列にして返す
        /// </summary>
        private string GetTabIndexString( Control target )
        {
            // Builds a dotted path of TabIndex values from the outermost ancestor below the
            // nearest `DeviceMethodUIBase` down to the target. For example, a control with
            // TabIndex 3 in a panel with 1 inside a panel with 2 gives "2.1.3".
            var sb = new StringBuilder();
            sb.Append(target.TabIndex.ToString());

            // Each ancestor is prepended, so the outer levels come first. The walk stops at this
            // base type or at a control with no parent.
            for (Control parent = target.Parent; (parent != null && (parent is DeviceMethodUIBase == false)); parent = parent.Parent)
            {
                sb.Insert(0, string.Format("{0}.", parent.TabIndex));
            }

            return sb.ToString();

        }

        #endregion

        #region 基底クラスで設定する、エラー表示に関わるイベント処理

        /// <summary>
        /// UIの値が変更された ( IIDDataUIcontrol の OnUIValueChangedEventHandler に 対応 )
        /// </summary>
        protected virtual void UIValueChanged( object sender, OnUIValueChangedEventArgs e )
        {
            // Forwards a child's reported error text into the error list. An empty ErrorText
            // clears that child's entry.
            this.AddErrorMessage( sender as System.Windows.Forms.Control, e.ID, e.ErrorText );
        }
        

        /// <summary>
        /// エラー報告用の ViewModel 更新通知イベントハンドラをセットする
        /// </summary>
        private void SetErrorReportEventHandler()
        {
            // Only children implementing `IIDDataUIValueChanged` report errors this way.
            var uiControlGetter = new UIControlGetter();


            var allUIControls = uiControlGetter.GetAllIIDDataUIControls( this );

            foreach ( var idDataUI in allUIControls.OfType<IIDDataUIValueChanged>() )
            {
                // ハンドラの多重登録を防ぐ
                idDataUI.UIValueChanged -= this.UIValueChanged;
                // Unsubscribing first keeps exactly one subscription even when `SetViewModel` is
                // called more than once.
                idDataUI.UIValueChanged += this.UIValueChanged;

            }
        }

        /// <summary>
        /// parent 以下に Error 要素、Warning 要素があるかを調べる
        /// </summary>
        protected bool HasErrorOrWarningChildControl( Control parent )
        {
            // Depth-first search that checks a child's descendants before the child itself and
            // stops at the first hit. `parent` itself is not checked.
            bool hasChild = false;
            foreach ( Control child in parent.Controls )
            {
                // 子の子もチェック
                hasChild = this.HasErrorOrWarningChildControl( child );
                if ( hasChild == true )
                {
                    break;
                }

                // 子の要素にエラー・警告が存在しているかを調べる
                string targetTabIndex = this.GetTabIndexString( child );

                if ( this._errorList.ContainsKey( targetTabIndex ) == true )
                {
                    hasChild = true;
                    break;
                }
                if ( this._warningList.ContainsKey( targetTabIndex ) == true )
                {
                    hasChild = true;
                    break;
                }
            }

            return hasChild;
        }

        #endregion

        #region IDeviceMethodUI メンバ

        /// <summary>
        /// VM を更新したかを格納するプロパティです。
        /// </summary>
        public bool IsDirty { get; set; }


        /// <summary>
        /// 入力値のエラーやワーニングの有無に応じて、委譲されたときに処理を上書きすること
        /// </summary>
        public virtual bool ValidateUI()
        {
            // Any stored error fails validation; warnings never do.
            if ( this._errorList.Count != 0 )
            {
                return false;
            }
            var viewModelFindService = new ViewModelFindService();

            // An ID that does not resolve to an `IViewModelWritable` is skipped rather than
            // failing validation.
            foreach ( var methodDataID in this._mehthodDataIDList )
            {
                var viewModel = viewModelFindService.Find( methodDataID, this.MethodViewModelStruct ) as IViewModelWritable;
                if ( viewModel != null && viewModel.InErrorState == true )
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 有効になったときに委譲する
        /// </summary>
        public virtual void ActivateUI()
        {
        }

        /// <summary>
        /// Tabキーで停留するかどうかを設定する
        /// </summary>
        public virtual void SetTabStop(bool tabStop)
        {
            // Sets only this control's TabStop; derived classes can override to cascade the value.
            this.TabStop = tabStop;
        }

        /// <summary>
        /// 委譲された IViewModelStruct 値で初期化登録処理を行うこと
        /// </summary>
        public virtual void SetViewModel(IViewModelStruct viewModel, GCZConfigData configData,string uiTitle )
        {
            // The struct is stored first because `UpdateUI`, `ValidateUI` and `NotifyMethodXMLSet`
            // all search within it.
            this.MethodViewModelStruct = viewModel;
            this.ConfigData = configData;
            // Goes through the `MethodUITitle` setter, so the header font size is recalculated
            // from the title length.
            this.MethodUITitle = uiTitle;

            // EndTimeUI のIDを設定///////////////////////////////////////////
            this._endTimeUI.ID = "MethodEndTime";
            ///////////////////////////////////////////////////////////////////
            this.SetErrorReportEventHandler();
        }

        /// <summary>
        /// デバフォ表示値ViewModelを可視設定情報に従って更新する。
        /// </summary>
        public virtual void UpdateUI()
        {
            // Each ID-carrying child gets its view model. A child whose ID has no model is hidden,
            // and this method never makes a control visible again.
            var uiControlGetter = new UIControlGetter();

            var idDataUIDesigners = uiControlGetter.GetAllIIDDataUIControls( this );

            ViewModelFindService finder = new ViewModelFindService();

            foreach (var idDataUIDesigner in idDataUIDesigners)
            {
                var viewModel = finder.Find(idDataUIDesigner.ID, this.MethodViewModelStruct);

                if (viewModel != null)
                {
                    idDataUIDesigner.UpdateViewModel(viewModel);
                }
                else
                {
                    // Hiding applies only when the ID control is also a WinForms Control.
                    var control = idDataUIDesigner as Control;
                    if (control != null)
                    {
                        control.Visible = false;
                    }
                }
            }
        }


        #endregion

        #region イベント ハンドラ

        /// <summary>
        /// ヘルプ要求イベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="hlpevent">イベント情報。</param>
        private void DeviceMethodUIBase_HelpRequested(object sender,HelpEventArgs hlpevent)
        {
            // コントロールを sender から取得
            Control ctrl = sender as Control;

            // ヘルプを表示する。
            hlpevent.Handled = this.ShowHelp(ctrl);
        }

        /// <summary>
        /// 自動展開の際に、エラー・警告が属する UltraExpandableGroupBox を閉じない様にする
        /// </summary>
        protected void JudgeExpandedStateChangeable( object target ,
            CancelEventArgs e )
        {
            // Intended for an expandable group box's state-changing event. Any other sender leaves
            // the event uncancelled.
            var expandItemControl = target as Infragistics.Win.Misc.UltraExpandableGroupBox;

            if ( expandItemControl == null )
            {
                return;
            }

            // Only a collapse (state currently expanded) is checked: it is cancelled while an
            // error or warning exists inside the box. Expanding is never blocked.
            if ( expandItemControl.Expanded == true )
            {
                e.Cancel = this.HasErrorOrWarningChildControl( expandItemControl );
            }
        }
        #endregion

        public void NotifyMethodXMLSet()
        {
            // Opens each collapsed group box that holds a control whose view model is in an error
            // state, so the problem becomes visible.
            var ucg = new UIControlGetter();
            var finder = new ViewModelFindService();

            List<IViewModelStruct> methodViewModels = new List<IViewModelStruct>();
            foreach (var resouceID in this.MethodDataIDList)
            {
                // IDs that do not resolve to a sub-struct are left out of the search.
                var dataItam = finder.Find(resouceID, this.MethodViewModelStruct) as IViewModelStruct;
                if (dataItam != null)
                {
                    methodViewModels.Add(dataItam);
                }
            }

            var expandItems = ucg.FindAllControls<Infragistics.Win.Misc.UltraExpandableGroupBox>(this.Controls);
            foreach (var groupbox in expandItems)
            {
                // Boxes already expanded are not scanned.
                if (groupbox.Expanded == false)
                {
                    var uic = ucg.GetAllIIDDataUIControls(groupbox);
                    foreach (var d in uic)
                    {
                        // Once an earlier control has expanded this box, the remaining controls
                        // are skipped.
                        if (groupbox.Expanded == true)
                        {
                            break;
                        }


                        foreach (var vms in methodViewModels)
                        {
                            IViewModelWritable dataItam = finder.Find(d.ID, vms) as IViewModelWritable;
                            if ((dataItam != null) && (dataItam.InErrorState == true))
                            {
                                groupbox.Expanded = true;
                                // Leaves only the sub-struct loop; the Expanded check above then
                                // ends the control loop.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to `Control.BringToFront` on this control.
        /// </summary>
        void IDeviceMethodUI.BringToFront()
        {
            this.BringToFront();
        }

    }
}
