/*
 * Displays autosampler details on a tile. Each control's Text, Visible, Enabled, Status or
 * RackCode is data-bound to a property of the inherited bindingSource and refreshes when that
 * property changes, so the tile holds no display logic of its own. Clicks on the cooler status
 * button, on either cooler temperature setting control, and on the Purge and Rinse buttons are
 * passed on to the inherited _statusUI, and skipped while it is null.
 */
using System;
using System.ComponentModel;
using System.Data;

using Calvetix.BELRARO.CBM20A.CommonData;


namespace Calvetix.BELRARO.CBM20A.Autosampler.Tiles
{
	/// <summary>
	/// Summary description for SamplerDetailTile.
	/// </summary>
	public class L_SamplerDetailTile : TileBase
	{
		//--------------------
		//	コンポーネント変数の定義
		//--------------------
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabelVial;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitVolume;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabelMaxInjVol;
		private Infragistics.Win.Misc.UltraLabel ultraLabelInjectionTypeLabel;
		private Infragistics.Win.Misc.UltraLabel ultraLabelInjectionType;
		private Infragistics.Win.Misc.UltraLabel ultraLabelCoolerTempLabel;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonCoolerOn;
		private Infragistics.Win.Misc.UltraButton ultraButtonPurge;
		private Infragistics.Win.Misc.UltraButton ultraButtonRinse;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		/// <summary>
		/// monitCoolerTemp and paramCoolerTemp show CoolerTemp and CoolerTempCtrl. They hide,
		/// together with the cooler button and its label, when CoolerTemp_Visible is false.
		/// </summary>
		private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitCoolerTemp;
		private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramCoolerTemp;
		/// <summary>
		/// Shown only while ChangerTemp_Visible is true. It holds the ChangerTemp monitor plus
		/// second copies of the cooler temperature monitor and setting, bound to the same
		/// CoolerTemp and CoolerTempCtrl properties.
		/// </summary>
		private Infragistics.Win.Misc.UltraPanel ultraPanelChangerTemp;
		private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitChangerTemp;
		private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitCoolerTemp2;
		private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramCoolerTemp2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		/// <summary>
		/// The designer value RackCode = 49 holds only until the bound RackCode property supplies a
		/// value.
		/// </summary>
		private L_RackIconControl rackIcon;
		private Infragistics.Win.Misc.UltraPanel ultraPanelChangerRack;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		/// <summary>
		/// Stack icons A to D bind RackCode to StackA_Code through StackD_Code and start at 1.
		/// Their panel shows only while UseChangerRack is true.
		/// </summary>
		private L_RackIconControl_RC stackIconA;
		private L_RackIconControl_RC stackIconB;
		private L_RackIconControl_RC stackIconC;
		private L_RackIconControl_RC stackIconD;

		//====================
	    //	基本メソッド
        //====================
		/// <summary>
		/// Constructor
		/// </summary>
		public L_SamplerDetailTile()
		{
			//ユーザー コントロールをサポートします。
            InitializeComponent();
		}

		//====================
	    //	イベントハンドラ
        //====================

		private void statusButtonCoolerOn_Click(object sender, System.EventArgs e)
		{
			// The button is enabled only while the bound CanDirectControl is true, but the forward
			// still needs _statusUI to be set; otherwise the click does nothing.
			if ( _statusUI != null )
			{
                _statusUI.buttonCoolerOn_Click();
			}
		}

        /// <summary>
        /// Both paramCoolerTemp and paramCoolerTemp2 are wired to this handler, and it makes the
        /// same call as the cooler status button.
        /// </summary>
        private void paramCoolerTemp_Click(object sender, System.EventArgs e)
        {
            if ( _statusUI != null )
            {
                _statusUI.buttonCoolerOn_Click();
            }
        }


        /// <summary>
        /// The button is clickable only while the bound PurgeButton_Enabled is true.
        /// </summary>
        private void ultraButtonPurge_Click(object sender, System.EventArgs e)
        {
            if ( _statusUI != null )
            {
                _statusUI.buttonPurge_Click();
            }
        }

        /// <summary>
        /// The button is clickable only while the bound RinseButton_Enabled is true.
        /// </summary>
        private void ultraButtonRinse_Click(object sender, System.EventArgs e)
        {
            if ( _statusUI != null )
            {
                _statusUI.buttonRinse_Click();
            }
        }

		//====================
	    //	コンポーネントコードの自動生成
        //====================
		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base class releases its own parts on
			// both the Dispose and finalizer paths.
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_SamplerDetailTile));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraPanelChangerTemp = new Infragistics.Win.Misc.UltraPanel();
            this.monitChangerTemp = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.monitCoolerTemp2 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.paramCoolerTemp2 = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelChangerRack = new Infragistics.Win.Misc.UltraPanel();
            this.stackIconA = new Calvetix.BELRARO.CBM20A.Autosampler.L_RackIconControl_RC();
            this.stackIconB = new Calvetix.BELRARO.CBM20A.Autosampler.L_RackIconControl_RC();
            this.stackIconC = new Calvetix.BELRARO.CBM20A.Autosampler.L_RackIconControl_RC();
            this.stackIconD = new Calvetix.BELRARO.CBM20A.Autosampler.L_RackIconControl_RC();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelVial = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.monitVolume = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelMaxInjVol = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelInjectionTypeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelInjectionType = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelCoolerTempLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.statusButtonCoolerOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this.ultraButtonPurge = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonRinse = new Infragistics.Win.Misc.UltraButton();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.monitCoolerTemp = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.paramCoolerTemp = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.rackIcon = new Calvetix.BELRARO.CBM20A.Autosampler.L_RackIconControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.ultraPanelChangerTemp.ClientArea.SuspendLayout();
            this.ultraPanelChangerTemp.SuspendLayout();
            this.ultraPanelChangerRack.ClientArea.SuspendLayout();
            this.ultraPanelChangerRack.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelChangerTemp
            // 
            // 
            // ultraPanelChangerTemp.ClientArea
            // 
            this.ultraPanelChangerTemp.ClientArea.Controls.Add(this.monitChangerTemp);
            this.ultraPanelChangerTemp.ClientArea.Controls.Add(this.monitCoolerTemp2);
            this.ultraPanelChangerTemp.ClientArea.Controls.Add(this.paramCoolerTemp2);
            this.ultraPanelChangerTemp.ClientArea.Controls.Add(this.ultraLabel7);
            this.ultraPanelChangerTemp.ClientArea.Controls.Add(this.ultraLabel8);
            this.ultraPanelChangerTemp.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ChangerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraPanelChangerTemp, "ultraPanelChangerTemp");
            this.ultraPanelChangerTemp.Name = "ultraPanelChangerTemp";
            // 
            // monitChangerTemp
            // 
            this.monitChangerTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitChangerTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ChangerTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.monitChangerTemp, "monitChangerTemp");
            this.monitChangerTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitChangerTemp.LabelLocation = new System.Drawing.Point(-8, -3);
            this.monitChangerTemp.LabelSize = new System.Drawing.Size(62, 35);
            this.monitChangerTemp.Name = "monitChangerTemp";
            // 
            // monitCoolerTemp2
            // 
            this.monitCoolerTemp2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitCoolerTemp2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CoolerTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.monitCoolerTemp2, "monitCoolerTemp2");
            this.monitCoolerTemp2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitCoolerTemp2.LabelLocation = new System.Drawing.Point(-8, -3);
            this.monitCoolerTemp2.LabelSize = new System.Drawing.Size(62, 35);
            this.monitCoolerTemp2.Name = "monitCoolerTemp2";
            // 
            // paramCoolerTemp2
            // 
            this.paramCoolerTemp2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramCoolerTemp2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CoolerTempCtrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.paramCoolerTemp2, "paramCoolerTemp2");
            this.paramCoolerTemp2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramCoolerTemp2.InnerMargin = 1;
            this.paramCoolerTemp2.LabelLocation = new System.Drawing.Point(10, -4);
            this.paramCoolerTemp2.LabelSize = new System.Drawing.Size(48, 31);
            this.paramCoolerTemp2.Name = "paramCoolerTemp2";
            this.paramCoolerTemp2.Selected = false;
            this.paramCoolerTemp2.Click += new System.EventHandler(this.paramCoolerTemp_Click);
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // ultraPanelChangerRack
            // 
            // 
            // ultraPanelChangerRack.ClientArea
            // 
            this.ultraPanelChangerRack.ClientArea.Controls.Add(this.stackIconA);
            this.ultraPanelChangerRack.ClientArea.Controls.Add(this.stackIconB);
            this.ultraPanelChangerRack.ClientArea.Controls.Add(this.stackIconC);
            this.ultraPanelChangerRack.ClientArea.Controls.Add(this.stackIconD);
            this.ultraPanelChangerRack.ClientArea.Controls.Add(this.ultraLabel12);
            this.ultraPanelChangerRack.ClientArea.Controls.Add(this.ultraLabel11);
            this.ultraPanelChangerRack.ClientArea.Controls.Add(this.ultraLabel10);
            this.ultraPanelChangerRack.ClientArea.Controls.Add(this.ultraLabel9);
            this.ultraPanelChangerRack.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "UseChangerRack", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraPanelChangerRack, "ultraPanelChangerRack");
            this.ultraPanelChangerRack.Name = "ultraPanelChangerRack";
            // 
            // stackIconA
            // 
            this.stackIconA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.stackIconA.DataBindings.Add(new System.Windows.Forms.Binding("RackCode", this.bindingSource, "StackA_Code", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.stackIconA, "stackIconA");
            this.stackIconA.Name = "stackIconA";
            this.stackIconA.RackCode = 1;
            // 
            // stackIconB
            // 
            this.stackIconB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.stackIconB.DataBindings.Add(new System.Windows.Forms.Binding("RackCode", this.bindingSource, "StackB_Code", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.stackIconB, "stackIconB");
            this.stackIconB.Name = "stackIconB";
            this.stackIconB.RackCode = 1;
            // 
            // stackIconC
            // 
            this.stackIconC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.stackIconC.DataBindings.Add(new System.Windows.Forms.Binding("RackCode", this.bindingSource, "StackC_Code", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.stackIconC, "stackIconC");
            this.stackIconC.Name = "stackIconC";
            this.stackIconC.RackCode = 1;
            // 
            // stackIconD
            // 
            this.stackIconD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.stackIconD.DataBindings.Add(new System.Windows.Forms.Binding("RackCode", this.bindingSource, "StackD_Code", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.stackIconD, "stackIconD");
            this.stackIconD.Name = "stackIconD";
            this.stackIconD.RackCode = 1;
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // ultraLabelModelName
            // 
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabelVial
            // 
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.ultraLabelVial.Appearance = appearance1;
            this.ultraLabelVial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Vial", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelVial, "ultraLabelVial");
            this.ultraLabelVial.Name = "ultraLabelVial";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // monitVolume
            // 
            this.monitVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Volume", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.monitVolume, "monitVolume");
            this.monitVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitVolume.LabelLocation = new System.Drawing.Point(-7, -5);
            this.monitVolume.LabelSize = new System.Drawing.Size(81, 44);
            this.monitVolume.Name = "monitVolume";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabelMaxInjVol
            // 
            this.ultraLabelMaxInjVol.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MaxVolume", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelMaxInjVol, "ultraLabelMaxInjVol");
            this.ultraLabelMaxInjVol.Name = "ultraLabelMaxInjVol";
            // 
            // ultraLabelInjectionTypeLabel
            // 
            this.ultraLabelInjectionTypeLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "InjectionType_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelInjectionTypeLabel, "ultraLabelInjectionTypeLabel");
            this.ultraLabelInjectionTypeLabel.Name = "ultraLabelInjectionTypeLabel";
            // 
            // ultraLabelInjectionType
            // 
            this.ultraLabelInjectionType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "InjectionType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabelInjectionType.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "InjectionType_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelInjectionType, "ultraLabelInjectionType");
            this.ultraLabelInjectionType.Name = "ultraLabelInjectionType";
            // 
            // ultraLabelCoolerTempLabel
            // 
            this.ultraLabelCoolerTempLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelCoolerTempLabel, "ultraLabelCoolerTempLabel");
            this.ultraLabelCoolerTempLabel.Name = "ultraLabelCoolerTempLabel";
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // statusButtonCoolerOn
            // 
            this.statusButtonCoolerOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonCoolerOn.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonCoolerOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonCoolerOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "CoolerOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonCoolerOn.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.statusButtonCoolerOn, "statusButtonCoolerOn");
            this.statusButtonCoolerOn.Image = global::Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.L_S_Cooler_N;
            this.statusButtonCoolerOn.Name = "statusButtonCoolerOn";
            this.statusButtonCoolerOn.Status = false;
            this.statusButtonCoolerOn.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
            this.statusButtonCoolerOn.StatusImage = global::Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.L_S_Cooler_S;
            this.statusButtonCoolerOn.Click += new System.EventHandler(this.statusButtonCoolerOn_Click);
            // 
            // ultraButtonPurge
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            appearance2.Image = global::Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.L_S_Purge_N;
            this.ultraButtonPurge.Appearance = appearance2;
            this.ultraButtonPurge.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003FlatToolbarButton;
            this.ultraButtonPurge.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "PurgeButton_Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonPurge.HotTrackAppearance = appearance3;
            this.ultraButtonPurge.ImageSize = new System.Drawing.Size(39, 35);
            resources.ApplyResources(this.ultraButtonPurge, "ultraButtonPurge");
            this.ultraButtonPurge.Name = "ultraButtonPurge";
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonPurge.PressedAppearance = appearance4;
            this.ultraButtonPurge.ShowFocusRect = false;
            this.ultraButtonPurge.ShowOutline = false;
            this.toolTip.SetToolTip(this.ultraButtonPurge, resources.GetString("ultraButtonPurge.ToolTip"));
            this.ultraButtonPurge.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonPurge.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonPurge.Click += new System.EventHandler(this.ultraButtonPurge_Click);
            // 
            // ultraButtonRinse
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            appearance5.Image = global::Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.L_S_Rinse_N;
            this.ultraButtonRinse.Appearance = appearance5;
            this.ultraButtonRinse.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003FlatToolbarButton;
            this.ultraButtonRinse.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "RinseButton_Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonRinse.HotTrackAppearance = appearance6;
            this.ultraButtonRinse.ImageSize = new System.Drawing.Size(39, 35);
            resources.ApplyResources(this.ultraButtonRinse, "ultraButtonRinse");
            this.ultraButtonRinse.Name = "ultraButtonRinse";
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonRinse.PressedAppearance = appearance7;
            this.ultraButtonRinse.ShowFocusRect = false;
            this.ultraButtonRinse.ShowOutline = false;
            this.toolTip.SetToolTip(this.ultraButtonRinse, resources.GetString("ultraButtonRinse.ToolTip"));
            this.ultraButtonRinse.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonRinse.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonRinse.Click += new System.EventHandler(this.ultraButtonRinse_Click);
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = global::Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.L_Line_H_M;
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            // 
            // monitCoolerTemp
            // 
            this.monitCoolerTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitCoolerTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CoolerTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.monitCoolerTemp.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.monitCoolerTemp, "monitCoolerTemp");
            this.monitCoolerTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitCoolerTemp.LabelLocation = new System.Drawing.Point(-7, -5);
            this.monitCoolerTemp.LabelSize = new System.Drawing.Size(77, 44);
            this.monitCoolerTemp.Name = "monitCoolerTemp";
            // 
            // paramCoolerTemp
            // 
            this.paramCoolerTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramCoolerTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CoolerTempCtrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.paramCoolerTemp.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.paramCoolerTemp, "paramCoolerTemp");
            this.paramCoolerTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramCoolerTemp.InnerMargin = 1;
            this.paramCoolerTemp.LabelLocation = new System.Drawing.Point(10, -5);
            this.paramCoolerTemp.LabelSize = new System.Drawing.Size(56, 37);
            this.paramCoolerTemp.Name = "paramCoolerTemp";
            this.paramCoolerTemp.Selected = false;
            this.paramCoolerTemp.Click += new System.EventHandler(this.paramCoolerTemp_Click);
            // 
            // rackIcon
            // 
            this.rackIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.rackIcon.DataBindings.Add(new System.Windows.Forms.Binding("RackCode", this.bindingSource, "RackCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.rackIcon, "rackIcon");
            this.rackIcon.Name = "rackIcon";
            this.rackIcon.RackCode = 49;
            // 
            // L_SamplerDetailTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.ultraPanelChangerRack);
            this.Controls.Add(this.rackIcon);
            this.Controls.Add(this.ultraPanelChangerTemp);
            this.Controls.Add(this.paramCoolerTemp);
            this.Controls.Add(this.monitCoolerTemp);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.ultraButtonRinse);
            this.Controls.Add(this.ultraButtonPurge);
            this.Controls.Add(this.statusButtonCoolerOn);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabelCoolerTempLabel);
            this.Controls.Add(this.ultraLabelInjectionType);
            this.Controls.Add(this.ultraLabelInjectionTypeLabel);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabelMaxInjVol);
            this.Controls.Add(this.monitVolume);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabelVial);
            this.Controls.Add(this.ultraLabelModelName);
            resources.ApplyResources(this, "$this");
            this.Name = "L_SamplerDetailTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ultraPanelChangerTemp.ClientArea.ResumeLayout(false);
            this.ultraPanelChangerTemp.ResumeLayout(false);
            this.ultraPanelChangerRack.ClientArea.ResumeLayout(false);
            this.ultraPanelChangerRack.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
