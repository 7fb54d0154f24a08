using Infragistics.Win.Misc;
using Calvetix.BELRARO.CBM20A.PDA.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Calvetix.BELRARO.CBM20A.PDA.Tiles
{
    public class L_PdaDetailTile : TileBase
    {
        private IContainer components;
        private UltraLabel _ultraLabelModelName;
        private L_LampControl _statusButtonLamp;
        private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl _statusButtonTemperature;
        protected BindingSource _tile2dDataBindingSource1;
        protected BindingSource _tile2dDataBindingSource2;
        protected BindingSource _tile2dDataBindingSource3;
        protected BindingSource _tile2dDataBindingSource4;
        private UltraPanel _ultraPanelCellTemperature;
        private UltraLabel _ultraLabelCellTemperature;
        private UltraLabel _ultraLabelTempereture;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMax;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBorder;
        private SignalChangeControl _signalChangeControl;
        private UltraLabel _ultraLabelReference;
        private UltraLabel _ultraLabelSignal;
        private UltraLabel _ultraLabelUnit;
        private SignalIndicator_L _signalIndicator4thCh;
        private SignalIndicator_L _signalIndicator3rdCh;
        private SignalIndicator_L _signalIndicator2ndCh;
        private SignalIndicator_L _signalIndicator1stCh;
        private UltraLabel _ultraLabel2dSignalCaption;
        public L_PdaDetailTile()
        {
            this.InitializeComponent();
        }
        private void _tileDataBindingSource_DataSourceChanged(object sender, System.EventArgs e)
        {
            TileData data = this._tileDataBindingSource.DataSource as TileData;
            if (data == null)
            {
                return;
            }
            this._tile2dDataBindingSource1.DataSource = data.DataAcquisition1Ch;
            this._tile2dDataBindingSource2.DataSource = data.DataAcquisition2Ch;
            this._tile2dDataBindingSource3.DataSource = data.DataAcquisition3Ch;
            this._tile2dDataBindingSource4.DataSource = data.DataAcquisition4Ch;
        }
        private void ButtonTemperature_Click(object sender, System.EventArgs e)
        {
        }
        private void _statusButtonLamp_Click(object sender, System.EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.LampControl_Click();
            }
        }
        private void _signalChangeControl_NextButtonClick(object sender, System.EventArgs e)
        {
            TileData data = this._tileDataBindingSource.DataSource as TileData;
            if (data == null)
            {
                return;
            }
            data.NextChannel();
        }
        private void _signalChangeControl_PreviousButtonClick(object sender, System.EventArgs e)
        {
            TileData data = this._tileDataBindingSource.DataSource as TileData;
            if (data == null)
            {
                return;
            }
            data.PreviousChannel();
        }
        private void ButtonTemperature_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this._statusButtonTemperature.Visible)
            {
                this._statusButtonLamp.Left = this._statusButtonTemperature.Left - this._statusButtonLamp.Width;
                return;
            }
            this._statusButtonLamp.Left = this._statusButtonTemperature.Left;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_PdaDetailTile));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraPanelCellTemperature = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelCellTemperature = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTempereture = new Infragistics.Win.Misc.UltraLabel();
            this.paramPMax = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this._statusButtonLamp = new Calvetix.BELRARO.CBM20A.PDA.L_LampControl();
            this._statusButtonTemperature = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this._tile2dDataBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._tile2dDataBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this._tile2dDataBindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this._tile2dDataBindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this._ultraPictureBorder = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._signalChangeControl = new Calvetix.BELRARO.CBM20A.PDA.SignalChangeControl();
            this._ultraLabelReference = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSignal = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._signalIndicator4thCh = new Calvetix.BELRARO.CBM20A.PDA.SignalIndicator_L();
            this._signalIndicator3rdCh = new Calvetix.BELRARO.CBM20A.PDA.SignalIndicator_L();
            this._signalIndicator2ndCh = new Calvetix.BELRARO.CBM20A.PDA.SignalIndicator_L();
            this._signalIndicator1stCh = new Calvetix.BELRARO.CBM20A.PDA.SignalIndicator_L();
            this._ultraLabel2dSignalCaption = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._tileDataBindingSource)).BeginInit();
            this._ultraPanelCellTemperature.ClientArea.SuspendLayout();
            this._ultraPanelCellTemperature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tile2dDataBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tile2dDataBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tile2dDataBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tile2dDataBindingSource4)).BeginInit();
            this.SuspendLayout();
            // 
            // _tileDataBindingSource
            // 
            this._tileDataBindingSource.DataSourceChanged += new System.EventHandler(this._tileDataBindingSource_DataSourceChanged);
            // 
            // _ultraPanelCellTemperature.ClientArea
            // 
            this._ultraPanelCellTemperature.ClientArea.Controls.Add(this._ultraLabelCellTemperature);
            this._ultraPanelCellTemperature.ClientArea.Controls.Add(this._ultraLabelTempereture);
            this._ultraPanelCellTemperature.ClientArea.Controls.Add(this.paramPMax);
            this._ultraPanelCellTemperature.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._tileDataBindingSource, "IsSupportCellTemperature", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "false"));
            resources.ApplyResources(this._ultraPanelCellTemperature, "_ultraPanelCellTemperature");
            this._ultraPanelCellTemperature.Name = "_ultraPanelCellTemperature";
            // 
            // _ultraLabelCellTemperature
            // 
            resources.ApplyResources(this._ultraLabelCellTemperature, "_ultraLabelCellTemperature");
            this._ultraLabelCellTemperature.Name = "_ultraLabelCellTemperature";
            // 
            // _ultraLabelTempereture
            // 
            resources.ApplyResources(this._ultraLabelTempereture, "_ultraLabelTempereture");
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelTempereture.Appearance = appearance1;
            this._ultraLabelTempereture.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._tileDataBindingSource, "CellTemperatureActual", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "\"\""));
            this._ultraLabelTempereture.Name = "_ultraLabelTempereture";
            // 
            // paramPMax
            // 
            this.paramPMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramPMax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._tileDataBindingSource, "CellTemperature", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "\"\""));
            resources.ApplyResources(this.paramPMax, "paramPMax");
            this.paramPMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramPMax.InnerMargin = 1;
            this.paramPMax.LabelLocation = new System.Drawing.Point(-3, 0);
            this.paramPMax.LabelSize = new System.Drawing.Size(50, 30);
            this.paramPMax.Name = "paramPMax";
            this.paramPMax.Selected = false;
            // 
            // _ultraLabelModelName
            // 
            this._ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._tileDataBindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelModelName, "_ultraLabelModelName");
            this._ultraLabelModelName.Name = "_ultraLabelModelName";
            // 
            // _statusButtonLamp
            // 
            this._statusButtonLamp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._statusButtonLamp.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._tileDataBindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "false"));
            this._statusButtonLamp.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this._tileDataBindingSource, "Lamp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0"));
            this._statusButtonLamp.DataBindings.Add(new System.Windows.Forms.Binding("StatusOn", this._tileDataBindingSource, "LampOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._statusButtonLamp, "_statusButtonLamp");
            this._statusButtonLamp.Mode = 0;
            this._statusButtonLamp.Name = "_statusButtonLamp";
            this._statusButtonLamp.StatusOn = false;
            this._statusButtonLamp.Click += new System.EventHandler(this._statusButtonLamp_Click);
            // 
            // _statusButtonTemperature
            // 
            this._statusButtonTemperature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._statusButtonTemperature.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._statusButtonTemperature.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._tileDataBindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._statusButtonTemperature.DataBindings.Add(new System.Windows.Forms.Binding("Status", this._tileDataBindingSource, "CellTemperatureOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "false"));
            this._statusButtonTemperature.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._tileDataBindingSource, "IsSupportCellTemperature", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "false"));
            resources.ApplyResources(this._statusButtonTemperature, "_statusButtonTemperature");
            this._statusButtonTemperature.Image = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.L_Temperature_N;
            this._statusButtonTemperature.Name = "_statusButtonTemperature";
            this._statusButtonTemperature.Status = false;
            this._statusButtonTemperature.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
            this._statusButtonTemperature.StatusImage = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.L_Temperature_S;
            this._statusButtonTemperature.Click += new System.EventHandler(this.ButtonTemperature_Click);
            this._statusButtonTemperature.VisibleChanged += new System.EventHandler(this.ButtonTemperature_VisibleChanged);
            // 
            // _tile2dDataBindingSource1
            // 
            this._tile2dDataBindingSource1.DataSource = typeof(Calvetix.BELRARO.CBM20A.PDA.TileData2DAcquisition);
            // 
            // _tile2dDataBindingSource2
            // 
            this._tile2dDataBindingSource2.DataSource = typeof(Calvetix.BELRARO.CBM20A.PDA.TileData2DAcquisition);
            // 
            // _tile2dDataBindingSource3
            // 
            this._tile2dDataBindingSource3.DataSource = typeof(Calvetix.BELRARO.CBM20A.PDA.TileData2DAcquisition);
            // 
            // _tile2dDataBindingSource4
            // 
            this._tile2dDataBindingSource4.DataSource = typeof(Calvetix.BELRARO.CBM20A.PDA.TileData2DAcquisition);
            // 
            // _ultraPictureBorder
            // 
            appearance2.ImageBackground = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.Line_H_M;
            this._ultraPictureBorder.Appearance = appearance2;
            this._ultraPictureBorder.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this._ultraPictureBorder, "_ultraPictureBorder");
            this._ultraPictureBorder.Name = "_ultraPictureBorder";
            this._ultraPictureBorder.ScaleImage = Infragistics.Win.ScaleImage.Never;
            // 
            // _signalChangeControl
            // 
            this._signalChangeControl.AcquitisionSetting = "Max plot (Ref.)\r\n240-270 / 100 nm";
            this._signalChangeControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._signalChangeControl.Channel = "Ch2";
            this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("AcquitisionSetting", this._tileDataBindingSource, "CurrentAcquisitionSettingDetail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("Channel", this._tileDataBindingSource, "CurrentChannel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("Signal", this._tileDataBindingSource, "CurrentSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("SignalButtonEnabled", this._tileDataBindingSource, "IsMultiAcquire2D", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "false"));
            resources.ApplyResources(this._signalChangeControl, "_signalChangeControl");
            this._signalChangeControl.HeightOfType = 52;
            this._signalChangeControl.IsSimple = false;
            this._signalChangeControl.Name = "_signalChangeControl";
            this._signalChangeControl.Signal = "9999.9";
            this._signalChangeControl.SignalButtonEnabled = true;
            this._signalChangeControl.SignalFontSize = 20.25F;
            this._signalChangeControl.NextButtonClick += new System.EventHandler(this._signalChangeControl_NextButtonClick);
            this._signalChangeControl.PreviousButtonClick += new System.EventHandler(this._signalChangeControl_PreviousButtonClick);
            // 
            // _ultraLabelReference
            // 
            resources.ApplyResources(this._ultraLabelReference, "_ultraLabelReference");
            this._ultraLabelReference.Name = "_ultraLabelReference";
            // 
            // _ultraLabelSignal
            // 
            resources.ApplyResources(this._ultraLabelSignal, "_ultraLabelSignal");
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelSignal.Appearance = appearance3;
            this._ultraLabelSignal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._tileDataBindingSource, "ReferenceSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraLabelSignal.Name = "_ultraLabelSignal";
            // 
            // _ultraLabelUnit
            // 
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _signalIndicator4thCh
            // 
            this._signalIndicator4thCh.AcquisitionSetting = "Avg. 100 - 200";
            this._signalIndicator4thCh.ChannelNumber = 4;
            this._signalIndicator4thCh.DataBindings.Add(new System.Windows.Forms.Binding("AcquisitionSetting", this._tile2dDataBindingSource4, "AcquisitionSetting", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalIndicator4thCh.DataBindings.Add(new System.Windows.Forms.Binding("ChannelNumber", this._tile2dDataBindingSource4, "Channel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalIndicator4thCh.DataBindings.Add(new System.Windows.Forms.Binding("ShowSubSignal", this._tile2dDataBindingSource4, "IsShowSubSignal", true));
            this._signalIndicator4thCh.DataBindings.Add(new System.Windows.Forms.Binding("Signal", this._tile2dDataBindingSource4, "Signal", true));
            this._signalIndicator4thCh.DataBindings.Add(new System.Windows.Forms.Binding("SubChannelNumber", this._tile2dDataBindingSource4, "SubChannel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0"));
            this._signalIndicator4thCh.DataBindings.Add(new System.Windows.Forms.Binding("SubSignal", this._tile2dDataBindingSource4, "SubSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._signalIndicator4thCh, "_signalIndicator4thCh");
            this._signalIndicator4thCh.Name = "_signalIndicator4thCh";
            this._signalIndicator4thCh.ShowSubSignal = true;
            this._signalIndicator4thCh.Signal = "-1587";
            this._signalIndicator4thCh.SubChannelNumber = 8;
            this._signalIndicator4thCh.SubSignal = "1.5";
            // 
            // _signalIndicator3rdCh
            // 
            this._signalIndicator3rdCh.AcquisitionSetting = "Avg. 100 - 200";
            this._signalIndicator3rdCh.ChannelNumber = 3;
            this._signalIndicator3rdCh.DataBindings.Add(new System.Windows.Forms.Binding("AcquisitionSetting", this._tile2dDataBindingSource3, "AcquisitionSetting", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalIndicator3rdCh.DataBindings.Add(new System.Windows.Forms.Binding("ChannelNumber", this._tile2dDataBindingSource3, "Channel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalIndicator3rdCh.DataBindings.Add(new System.Windows.Forms.Binding("ShowSubSignal", this._tile2dDataBindingSource3, "IsShowSubSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalIndicator3rdCh.DataBindings.Add(new System.Windows.Forms.Binding("Signal", this._tile2dDataBindingSource3, "Signal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalIndicator3rdCh.DataBindings.Add(new System.Windows.Forms.Binding("SubChannelNumber", this._tile2dDataBindingSource3, "SubChannel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0"));
            this._signalIndicator3rdCh.DataBindings.Add(new System.Windows.Forms.Binding("SubSignal", this._tile2dDataBindingSource3, "SubSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._signalIndicator3rdCh, "_signalIndicator3rdCh");
            this._signalIndicator3rdCh.Name = "_signalIndicator3rdCh";
            this._signalIndicator3rdCh.ShowSubSignal = true;
            this._signalIndicator3rdCh.Signal = "-684.9";
            this._signalIndicator3rdCh.SubChannelNumber = 7;
            this._signalIndicator3rdCh.SubSignal = "0.0";
            // 
            // _signalIndicator2ndCh
            // 
            this._signalIndicator2ndCh.AcquisitionSetting = "Avg. 100 - 200";
            this._signalIndicator2ndCh.ChannelNumber = 2;
            this._signalIndicator2ndCh.DataBindings.Add(new System.Windows.Forms.Binding("AcquisitionSetting", this._tile2dDataBindingSource2, "AcquisitionSetting", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalIndicator2ndCh.DataBindings.Add(new System.Windows.Forms.Binding("ChannelNumber", this._tile2dDataBindingSource2, "Channel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0"));
            this._signalIndicator2ndCh.DataBindings.Add(new System.Windows.Forms.Binding("ShowSubSignal", this._tile2dDataBindingSource2, "IsShowSubSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalIndicator2ndCh.DataBindings.Add(new System.Windows.Forms.Binding("Signal", this._tile2dDataBindingSource2, "Signal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalIndicator2ndCh.DataBindings.Add(new System.Windows.Forms.Binding("SubChannelNumber", this._tile2dDataBindingSource2, "SubChannel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0"));
            this._signalIndicator2ndCh.DataBindings.Add(new System.Windows.Forms.Binding("SubSignal", this._tile2dDataBindingSource2, "SubSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._signalIndicator2ndCh, "_signalIndicator2ndCh");
            this._signalIndicator2ndCh.Name = "_signalIndicator2ndCh";
            this._signalIndicator2ndCh.ShowSubSignal = true;
            this._signalIndicator2ndCh.Signal = "24.6";
            this._signalIndicator2ndCh.SubChannelNumber = 6;
            this._signalIndicator2ndCh.SubSignal = "145.6";
            // 
            // _signalIndicator1stCh
            // 
            this._signalIndicator1stCh.AcquisitionSetting = "100-200 (Ref.)";
            this._signalIndicator1stCh.ChannelNumber = 1;
            this._signalIndicator1stCh.DataBindings.Add(new System.Windows.Forms.Binding("AcquisitionSetting", this._tile2dDataBindingSource1, "AcquisitionSetting", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalIndicator1stCh.DataBindings.Add(new System.Windows.Forms.Binding("ChannelNumber", this._tile2dDataBindingSource1, "Channel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0"));
            this._signalIndicator1stCh.DataBindings.Add(new System.Windows.Forms.Binding("ShowSubSignal", this._tile2dDataBindingSource1, "IsShowSubSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalIndicator1stCh.DataBindings.Add(new System.Windows.Forms.Binding("Signal", this._tile2dDataBindingSource1, "Signal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalIndicator1stCh.DataBindings.Add(new System.Windows.Forms.Binding("SubChannelNumber", this._tile2dDataBindingSource1, "SubChannel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalIndicator1stCh.DataBindings.Add(new System.Windows.Forms.Binding("SubSignal", this._tile2dDataBindingSource1, "SubSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._signalIndicator1stCh, "_signalIndicator1stCh");
            this._signalIndicator1stCh.Name = "_signalIndicator1stCh";
            this._signalIndicator1stCh.ShowSubSignal = true;
            this._signalIndicator1stCh.Signal = "1.23";
            this._signalIndicator1stCh.SubChannelNumber = 5;
            this._signalIndicator1stCh.SubSignal = "456.5";
            // 
            // _ultraLabel2dSignalCaption
            // 
            resources.ApplyResources(this._ultraLabel2dSignalCaption, "_ultraLabel2dSignalCaption");
            this._ultraLabel2dSignalCaption.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._tileDataBindingSource, "Caption2dSignals", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraLabel2dSignalCaption.Name = "_ultraLabel2dSignalCaption";
            // 
            // L_PdaDetailTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._signalChangeControl);
            this.Controls.Add(this._ultraLabelUnit);
            this.Controls.Add(this._ultraLabelSignal);
            this.Controls.Add(this._ultraLabel2dSignalCaption);
            this.Controls.Add(this._signalIndicator1stCh);
            this.Controls.Add(this._signalIndicator4thCh);
            this.Controls.Add(this._signalIndicator3rdCh);
            this.Controls.Add(this._signalIndicator2ndCh);
            this.Controls.Add(this._ultraLabelReference);
            this.Controls.Add(this._ultraPanelCellTemperature);
            this.Controls.Add(this._ultraPictureBorder);
            this.Controls.Add(this._statusButtonTemperature);
            this.Controls.Add(this._statusButtonLamp);
            this.Controls.Add(this._ultraLabelModelName);
            resources.ApplyResources(this, "$this");
            this.Name = "L_PdaDetailTile";
            ((System.ComponentModel.ISupportInitialize)(this._tileDataBindingSource)).EndInit();
            this._ultraPanelCellTemperature.ClientArea.ResumeLayout(false);
            this._ultraPanelCellTemperature.ClientArea.PerformLayout();
            this._ultraPanelCellTemperature.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._tile2dDataBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tile2dDataBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tile2dDataBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tile2dDataBindingSource4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
