namespace Calvetix.LCDriver.CBM20A.CommonUI {
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.Misc;

    public class FCV10_ValveSettingPopUpUI : UserControl,ISolenoidValvePopupControlContainer
    {
        private static readonly int VALVE_ON = 1;
        private static readonly int VALVE_OFF = 0;
        private static readonly int MODE_A = 0;
        private static readonly int MODE_B = 1;
        private static readonly int MODE_C = 2;
        private static readonly int MODE_D = 3;
        private static readonly string[] VALVE_MODES = { "A", "B", "C", "D" };

        /////////////////////////////////////////////////////////////////////////
        ///                        Constructor
        /////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Constructor.
        /// </summary>
        public FCV10_ValveSettingPopUpUI() {
            InitializeComponent();
            _ultraPictureValveA.Tag = MODE_A;
            _ultraPictureValveB.Tag = MODE_B;
            _ultraPictureValveC.Tag = MODE_C;
            _ultraPictureValveD.Tag = MODE_D;
            this._valveOnPicture = _ultraPictureValveA;
            this._ultraPictureValveA.Image = this._imageListValve.Images[VALVE_ON];
            this._ultraPictureValveB.Image = this._imageListValve.Images[VALVE_OFF];
            this._ultraPictureValveC.Image = this._imageListValve.Images[VALVE_OFF];
            this._ultraPictureValveD.Image = this._imageListValve.Images[VALVE_OFF];
        }
        /////////////////////////////////////////////////////////////////////////
        ///                        ISolenoidValvePopupControlContainer
        /////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Valve type
        /// </summary>
        public Calvetix.LCDriver.CommonData.EnumSolenoidValveModel ValveType { set; get; }

        /// <summary>
        /// UI updats
        /// </summary>
        /// <param name="solenoidValveMode">Solenoid valve mode</param>
        /// <returns>Update flag</returns>
        public bool UpdateUI(string solenoidValveMode) {
            switch (this.ValveType) {
                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV10AL:
                    SetValveMode(solenoidValveMode);
                    break;

                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV10ALvp:
                    SetValveMode(solenoidValveMode);
                    break;

                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV200AL:
                    SetValveMode(solenoidValveMode);
                    break;

                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.None:
                default:
                    throw Calvetix.LCDriver.DataHelper.ExceptionHelper.CreateArgumentException("Invalid solenoid valve type", true);
            }
            return true;
        }

        /// <summary>
        /// Data acquisition
        /// </summary>
        /// <returns>Solenoid valve mode</returns>
        public string GetData() {
            string rtnSolenoidValveMode = string.Empty;
            switch (this.ValveType) {
                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV10AL:
                    rtnSolenoidValveMode = VALVE_MODES[(int)this._valveOnPicture.Tag];
                    break;
                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV10ALvp:
                    rtnSolenoidValveMode = VALVE_MODES[(int)this._valveOnPicture.Tag];
                    break;

                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV200AL:
                    rtnSolenoidValveMode = VALVE_MODES[(int)this._valveOnPicture.Tag];
                    break;
                case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.None:
                default:
                    throw Calvetix.LCDriver.DataHelper.ExceptionHelper.CreateArgumentException("Invalid solenoid valve type", true);
            }
            return rtnSolenoidValveMode;
        }

        /// <summary>
        /// Solenoid valve mode setting
        /// </summary>
        /// <param name="solenoidValveMode">Solenoid valve mode</param>
        private void SetValveMode(string solenoidValveMode) {
            UltraPictureBox ultraPictureValve = null;
            if (solenoidValveMode == VALVE_MODES[MODE_A]) {
                ultraPictureValve = this._ultraPictureValveA;
            } else if (solenoidValveMode == VALVE_MODES[MODE_B]) {
                ultraPictureValve = this._ultraPictureValveB;
            } else if (solenoidValveMode == VALVE_MODES[MODE_C]) {
                ultraPictureValve = this._ultraPictureValveC;
            } else if (solenoidValveMode == VALVE_MODES[MODE_D]) {
                ultraPictureValve = this._ultraPictureValveD;
            } else {
                ultraPictureValve = this._ultraPictureValveA;
            }

            SetValveImage(ultraPictureValve);
        }

        /// <summary>
        /// Switch image
        /// </summary>
        /// <param name="valveOn">Image to be displayed</param>
        private void SetValveImage(UltraPictureBox valveOn) {
            this._valveOnPicture.Image = this._imageListValve.Images[VALVE_OFF];
            valveOn.Image = this._imageListValve.Images[VALVE_ON];
            this._valveOnPicture = valveOn;
        }

        /////////////////////////////////////////////////////////////////////////
        ///                       Event
        /////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Valve image click event handling
        /// </summary>
        /// <param name="sender">Send origin</param>
        /// <param name="e">Argument</param>
        private void PictureValve_Click(object sender, System.EventArgs e) {
            UltraPictureBox ultraPictureValve = sender as UltraPictureBox;

            if (ultraPictureValve != null) {
                SetValveImage(ultraPictureValve); 
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabel1A;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FCV10_ValveSettingPopUpUI ) );
            Infragistics.Win.Misc.UltraLabel ultraLabel1B;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel2;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraPictureValveA = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._imageListValve = new System.Windows.Forms.ImageList( this.components );
            this._ultraPictureValveB = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraPictureValveC = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraPictureValveD = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            _ultraLabel1A = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1B = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // appearance1
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance1, "appearance1" );
            resources.ApplyResources( appearance1.FontData, "appearance1.FontData" );
            appearance1.ForceApplyResources =  "FontData|" ;
            _ultraLabel1A.Appearance = appearance1;
            resources.ApplyResources( _ultraLabel1A, "_ultraLabel1A" );
            _ultraLabel1A.Name = "_ultraLabel1A";
            // 
            // appearance4
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance4, "appearance4" );
            resources.ApplyResources( appearance4.FontData, "appearance4.FontData" );
            appearance4.ForceApplyResources =  "FontData|" ;
            ultraLabel1B.Appearance = appearance4;
            resources.ApplyResources( ultraLabel1B, "ultraLabel1B" );
            ultraLabel1B.Name = "ultraLabel1B";
            // 
            // appearance2
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance2, "appearance2" );
            resources.ApplyResources( appearance2.FontData, "appearance2.FontData" );
            appearance2.ForceApplyResources =  "FontData|" ;
            ultraLabel1.Appearance = appearance2;
            resources.ApplyResources( ultraLabel1, "ultraLabel1" );
            ultraLabel1.Name = "ultraLabel1";
            // 
            // appearance3
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance3, "appearance3" );
            resources.ApplyResources( appearance3.FontData, "appearance3.FontData" );
            appearance3.ForceApplyResources =  "FontData|" ;
            ultraLabel2.Appearance = appearance3;
            resources.ApplyResources( ultraLabel2, "ultraLabel2" );
            ultraLabel2.Name = "ultraLabel2";
            // 
            // _ultraPictureValveA
            // 
            this._ultraPictureValveA.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources( this._ultraPictureValveA, "_ultraPictureValveA" );
            this._ultraPictureValveA.Name = "_ultraPictureValveA";
            this._ultraPictureValveA.Click += new System.EventHandler( this.PictureValve_Click );
            // 
            // _imageListValve
            // 
            this._imageListValve.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( "_imageListValve.ImageStream" )));
            this._imageListValve.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListValve.Images.SetKeyName( 0, "valveinout-Off.PNG" );
            this._imageListValve.Images.SetKeyName( 1, "valveinout-On.PNG" );
            // 
            // _ultraPictureValveB
            // 
            this._ultraPictureValveB.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources( this._ultraPictureValveB, "_ultraPictureValveB" );
            this._ultraPictureValveB.Name = "_ultraPictureValveB";
            this._ultraPictureValveB.Click += new System.EventHandler( this.PictureValve_Click );
            // 
            // _ultraPictureValveC
            // 
            this._ultraPictureValveC.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources( this._ultraPictureValveC, "_ultraPictureValveC" );
            this._ultraPictureValveC.Name = "_ultraPictureValveC";
            this._ultraPictureValveC.Click += new System.EventHandler( this.PictureValve_Click );
            // 
            // _ultraPictureValveD
            // 
            this._ultraPictureValveD.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources( this._ultraPictureValveD, "_ultraPictureValveD" );
            this._ultraPictureValveD.Name = "_ultraPictureValveD";
            this._ultraPictureValveD.Click += new System.EventHandler( this.PictureValve_Click );
            // 
            // FCV10_ValveSettingPopUpUI
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add( this._ultraPictureValveD );
            this.Controls.Add( this._ultraPictureValveC );
            this.Controls.Add( this._ultraPictureValveB );
            this.Controls.Add( ultraLabel1 );
            this.Controls.Add( ultraLabel2 );
            this.Controls.Add( _ultraLabel1A );
            this.Controls.Add( ultraLabel1B );
            this.Controls.Add( this._ultraPictureValveA );
            this.Name = "FCV10_ValveSettingPopUpUI";
            this.ResumeLayout( false );
        }

        #endregion
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _valveOnPicture;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureValveA;
        private System.Windows.Forms.ImageList _imageListValve;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureValveB;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureValveC;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureValveD;
    }
}
