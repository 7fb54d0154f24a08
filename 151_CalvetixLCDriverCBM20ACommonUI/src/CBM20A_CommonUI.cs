/*
 * Two popup controls for editing valve settings. FCV11_ValveSettingPopUpUI keeps one side, 'A' or
 * 'B', for each of up to three valves. It reads these sides from and writes them back to a
 * dash-separated string such as "A-B-A". FCV12_ValveSettingPopUpUI offers a two-item option set
 * whose checked index both picks the picture shown and is the value returned. For the FCV11
 * control, set ValveType first, then call UpdateUI before the control loads so the Load handler
 * paints matching pictures, and read the result back with GetData.
 */
namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Calvetix.LCDriver.CBM20A.CommonData;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Shows each valve as a pair of clickable pictures, with the one for the chosen side drawn
    /// with the On image.
    /// </summary>
    public class FCV11_ValveSettingPopUpUI : UserControl, ISolenoidValvePopupControlContainer
    {
        #region Fields

        /// <summary>
        /// Indexes into _imageListValve, where InitializeComponent gives index 1 the On image key
        /// and index 0 the Off image key.
        /// </summary>
        private static readonly int VALVE_ON = 1;
        private static readonly int VALVE_OFF = 0;
        /// <summary>
        /// Character positions of the center and right valves in a string such as "A-B-A", skipping
        /// the dashes at positions 1 and 3.
        /// </summary>
        private static readonly int LABEL_CENTER_POS = 2;
        private static readonly int LABEL_RIGHT_POS = 4;
        /// <summary>
        /// Width used when only the left panel stays visible for the single-valve model.
        /// </summary>
        private static readonly int ONE_VALVE_UI_WIDTH = 115;

        public FCV11_ValveSettingPopUpUI()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        public EnumSolenoidValveModel ValveType { get; set; }
        #endregion

        #region Public Methods

        public bool UpdateUI(string solenoidValveMode)
        {
            // A null or empty mode falls back to all valves on A, so reading index 0 below cannot
            // fail.
            if (string.IsNullOrEmpty(solenoidValveMode))
            {
                solenoidValveMode = "A-A-A";
            }

            switch (this.ValveType)
            {
                case EnumSolenoidValveModel.FCV11AL:
                    _valveLeft = solenoidValveMode[0];
                    // A shorter string leaves the later valves unchanged: "B-A" has length 3, so
                    // it sets left to B and center to A and keeps the right value as it was
                    // (initially A).
                    if (LABEL_CENTER_POS < solenoidValveMode.Length)
                    {
                        _valveCenter = solenoidValveMode[LABEL_CENTER_POS];
                    }
                    if (LABEL_RIGHT_POS < solenoidValveMode.Length)
                    {
                        _valveRight = solenoidValveMode[LABEL_RIGHT_POS];
                    }
                    break;

                case EnumSolenoidValveModel.FCV11ALS:
                    _valveLeft = solenoidValveMode[0];
                    // The single-valve model reads only the first character and hides the center
                    // and right panels.
                    _ultraPanelCenter.Visible = false;
                    _ultraPanelRight.Visible = false;
                    this.Width = ONE_VALVE_UI_WIDTH;
                    break;

                default:
                    // Any other model throws, so ValveType must be set before this call.
                    throw ExceptionHelper.CreateArgumentException("Invalid solenoid valve type", true);
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the string in the layout UpdateUI parses, so reading in "B-A-B" gives back
        /// "B-A-B". The single-valve model returns one character, such as "B".
        /// </summary>
        public string GetData()
        {
            string value = string.Empty;
            switch (this.ValveType)
            {
                case EnumSolenoidValveModel.FCV11AL:
                    value = string.Format("{0}-{1}-{2}", _valveLeft, _valveCenter, _valveRight);
                    break;

                case EnumSolenoidValveModel.FCV11ALS:
                    value = string.Format("{0}", _valveLeft);
                    break;

                default:
                    throw ExceptionHelper.CreateArgumentException("Invalid solenoid valve type", true);
            }

            return value;
        }
        #endregion

        #region Event Handlers

        #region Base Class

        /// <summary>
        /// Paints every picture pair from the current fields once, when the control loads. Any
        /// character other than 'A' lights the B picture.
        /// </summary>
        private void FCV11_ValveSettingPopUpUI_Load(object sender, EventArgs e)
        {
            var valveLeftOnImage = _valveLeft == 'A' ? VALVE_ON : VALVE_OFF;
            var valveLeftOffImage = _valveLeft == 'A' ? VALVE_OFF : VALVE_ON;
            _ultraPictureValve1A.Image = _imageListValve.Images[valveLeftOnImage];
            _ultraPictureValve1B.Image = _imageListValve.Images[valveLeftOffImage];

            var valveCenterOnImage = _valveCenter == 'A' ? VALVE_ON : VALVE_OFF;
            var valveCenterOffImage = _valveCenter == 'A' ? VALVE_OFF : VALVE_ON;
            _ultraPictureValve2A.Image = _imageListValve.Images[valveCenterOnImage];
            _ultraPictureValve2B.Image = _imageListValve.Images[valveCenterOffImage];

            var valveRightOnImage = _valveRight == 'A' ? VALVE_ON : VALVE_OFF;
            var valveRightOffImage = _valveRight == 'A' ? VALVE_OFF : VALVE_ON;
            _ultraPictureValve3A.Image = _imageListValve.Images[valveRightOnImage];
            _ultraPictureValve3B.Image = _imageListValve.Images[valveRightOffImage];
        }
        #endregion

        #region Designer

        /// <summary>
        /// Each click handler lights its own picture, switches its partner to the Off image and
        /// stores the side, which GetData then reports.
        /// </summary>
        private void Valve1A_Click(object sender, EventArgs e)
        {
            _ultraPictureValve1A.Image = _imageListValve.Images[VALVE_ON];
            _ultraPictureValve1B.Image = _imageListValve.Images[VALVE_OFF];
            _valveLeft = 'A';
        }

        private void Valve1B_Click(object sender, EventArgs e)
        {
            _ultraPictureValve1A.Image = _imageListValve.Images[VALVE_OFF];
            _ultraPictureValve1B.Image = _imageListValve.Images[VALVE_ON];
            _valveLeft = 'B';
        }

        private void Valve2A_Click(object sender, EventArgs e)
        {
            _ultraPictureValve2A.Image = _imageListValve.Images[VALVE_ON];
            _ultraPictureValve2B.Image = _imageListValve.Images[VALVE_OFF];
            _valveCenter = 'A';
        }

        private void Valve2B_Click(object sender, EventArgs e)
        {
            _ultraPictureValve2A.Image = _imageListValve.Images[VALVE_OFF];
            _ultraPictureValve2B.Image = _imageListValve.Images[VALVE_ON];
            _valveCenter = 'B';
        }
        private void Valve3A_Click(object sender, EventArgs e)
        {
            _ultraPictureValve3A.Image = _imageListValve.Images[VALVE_ON];
            _ultraPictureValve3B.Image = _imageListValve.Images[VALVE_OFF];
            _valveRight = 'A';
        }

        private void Valve3B_Click(object sender, EventArgs e)
        {
            _ultraPictureValve3A.Image = _imageListValve.Images[VALVE_OFF];
            _ultraPictureValve3B.Image = _imageListValve.Images[VALVE_ON];
            _valveRight = 'B';
        }
        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposing the designer container also disposes the image list created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            UltraLabel ultraLabel1A;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FCV11_ValveSettingPopUpUI));
            UltraLabel ultraLabel1B;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._imageListValve = new ImageList(this.components);
            this._ultraPictureValve1A = new UltraPictureBox();
            this.ultraPictureBox1 = new UltraPictureBox();
            this._ultraLavel2B = new UltraLabel();
            this._ultraLavel2A = new UltraLabel();
            this._ultralavel3B = new UltraLabel();
            this._ultralavel3A = new UltraLabel();
            this._ultraPictureValve1B = new UltraPictureBox();
            this._ultraPictureValve2B = new UltraPictureBox();
            this._ultraPictureValve2A = new UltraPictureBox();
            this._ultraPictureValve3B = new UltraPictureBox();
            this._ultraPictureValve3A = new UltraPictureBox();
            this._ultraPanelLeft = new UltraPanel();
            this._ultraPanelCenter = new UltraPanel();
            this._ultraPanelRight = new UltraPanel();
            ultraLabel1A = new UltraLabel();
            ultraLabel1B = new UltraLabel();
            this._ultraPanelLeft.ClientArea.SuspendLayout();
            this._ultraPanelLeft.SuspendLayout();
            this._ultraPanelCenter.ClientArea.SuspendLayout();
            this._ultraPanelCenter.SuspendLayout();
            this._ultraPanelRight.ClientArea.SuspendLayout();
            this._ultraPanelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabel1A
            // 
            appearance1.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            ultraLabel1A.Appearance = appearance1;
            resources.ApplyResources(ultraLabel1A, "_ultraLabel1A");
            ultraLabel1A.Name = "_ultraLabel1A";
            // 
            // ultraLabel1B
            // 
            appearance2.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            ultraLabel1B.Appearance = appearance2;
            resources.ApplyResources(ultraLabel1B, "ultraLabel1B");
            ultraLabel1B.Name = "ultraLabel1B";
            // 
            // _imageListValve
            // 
            this._imageListValve.ImageStream = (ImageListStreamer)resources.GetObject("_imageListValve.ImageStream");
            this._imageListValve.TransparentColor = Color.Transparent;
            this._imageListValve.Images.SetKeyName(0, "valveinout-Off.PNG");
            this._imageListValve.Images.SetKeyName(1, "valveinout-On.PNG");
            // 
            // _ultraPictureValve1A
            // 
            this._ultraPictureValve1A.BorderShadowColor = Color.Empty;
            resources.ApplyResources(this._ultraPictureValve1A, "_ultraPictureValve1A");
            this._ultraPictureValve1A.Name = "_ultraPictureValve1A";
            this._ultraPictureValve1A.Click += new EventHandler(this.Valve1A_Click);
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = Color.Empty;
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            // 
            // _ultraLavel2B
            // 
            appearance3.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLavel2B.Appearance = appearance3;
            resources.ApplyResources(this._ultraLavel2B, "_ultraLavel2B");
            this._ultraLavel2B.Name = "_ultraLavel2B";
            // 
            // _ultraLavel2A
            // 
            appearance4.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLavel2A.Appearance = appearance4;
            resources.ApplyResources(this._ultraLavel2A, "_ultraLavel2A");
            this._ultraLavel2A.Name = "_ultraLavel2A";
            // 
            // _ultralavel3B
            // 
            appearance5.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultralavel3B.Appearance = appearance5;
            resources.ApplyResources(this._ultralavel3B, "_ultralavel3B");
            this._ultralavel3B.Name = "_ultralavel3B";
            // 
            // _ultralavel3A
            // 
            appearance6.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultralavel3A.Appearance = appearance6;
            resources.ApplyResources(this._ultralavel3A, "_ultralavel3A");
            this._ultralavel3A.Name = "_ultralavel3A";
            // 
            // _ultraPictureValve1B
            // 
            this._ultraPictureValve1B.BorderShadowColor = Color.Empty;
            resources.ApplyResources(this._ultraPictureValve1B, "_ultraPictureValve1B");
            this._ultraPictureValve1B.Name = "_ultraPictureValve1B";
            this._ultraPictureValve1B.Click += new EventHandler(this.Valve1B_Click);
            // 
            // _ultraPictureValve2B
            // 
            this._ultraPictureValve2B.BorderShadowColor = Color.Empty;
            resources.ApplyResources(this._ultraPictureValve2B, "_ultraPictureValve2B");
            this._ultraPictureValve2B.Name = "_ultraPictureValve2B";
            this._ultraPictureValve2B.Click += new EventHandler(this.Valve2B_Click);
            // 
            // _ultraPictureValve2A
            // 
            this._ultraPictureValve2A.BorderShadowColor = Color.Empty;
            resources.ApplyResources(this._ultraPictureValve2A, "_ultraPictureValve2A");
            this._ultraPictureValve2A.Name = "_ultraPictureValve2A";
            this._ultraPictureValve2A.Click += new EventHandler(this.Valve2A_Click);
            // 
            // _ultraPictureValve3B
            // 
            this._ultraPictureValve3B.BorderShadowColor = Color.Empty;
            resources.ApplyResources(this._ultraPictureValve3B, "_ultraPictureValve3B");
            this._ultraPictureValve3B.Name = "_ultraPictureValve3B";
            this._ultraPictureValve3B.Click += new EventHandler(this.Valve3B_Click);
            // 
            // _ultraPictureValve3A
            // 
            this._ultraPictureValve3A.BorderShadowColor = Color.Empty;
            resources.ApplyResources(this._ultraPictureValve3A, "_ultraPictureValve3A");
            this._ultraPictureValve3A.Name = "_ultraPictureValve3A";
            this._ultraPictureValve3A.Click += new EventHandler(this.Valve3A_Click);
            // 
            // _ultraPanelLeft
            // 
            appearance7.BackColor = Color.FromArgb(235, 235, 235);
            this._ultraPanelLeft.Appearance = appearance7;
            this._ultraPanelLeft.BorderStyle = (UIElementBorderStyle)16;
            this._ultraPanelLeft.ClientArea.Controls.Add(ultraLabel1A);
            this._ultraPanelLeft.ClientArea.Controls.Add(ultraLabel1B);
            this._ultraPanelLeft.ClientArea.Controls.Add(this._ultraPictureValve1A);
            this._ultraPanelLeft.ClientArea.Controls.Add(this._ultraPictureValve1B);
            this._ultraPanelLeft.ForeColor = Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this._ultraPanelLeft, "_ultraPanelLeft");
            this._ultraPanelLeft.Name = "_ultraPanelLeft";
            // 
            // _ultraPanelCenter
            // 
            appearance8.BackColor = Color.FromArgb(235, 235, 235);
            this._ultraPanelCenter.Appearance = appearance8;
            this._ultraPanelCenter.BorderStyle = (UIElementBorderStyle)16;
            this._ultraPanelCenter.ClientArea.Controls.Add(this._ultraPictureValve2A);
            this._ultraPanelCenter.ClientArea.Controls.Add(this._ultraPictureValve2B);
            this._ultraPanelCenter.ClientArea.Controls.Add(this._ultraLavel2A);
            this._ultraPanelCenter.ClientArea.Controls.Add(this._ultraLavel2B);
            this._ultraPanelCenter.ForeColor = Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this._ultraPanelCenter, "_ultraPanelCenter");
            this._ultraPanelCenter.Name = "_ultraPanelCenter";
            // 
            // _ultraPanelRight
            // 
            appearance9.BackColor = Color.FromArgb(235, 235, 235);
            this._ultraPanelRight.Appearance = appearance9;
            this._ultraPanelRight.BorderStyle = (UIElementBorderStyle)16;
            this._ultraPanelRight.ClientArea.Controls.Add(this._ultralavel3A);
            this._ultraPanelRight.ClientArea.Controls.Add(this._ultralavel3B);
            this._ultraPanelRight.ClientArea.Controls.Add(this._ultraPictureValve3A);
            this._ultraPanelRight.ClientArea.Controls.Add(this._ultraPictureValve3B);
            this._ultraPanelRight.ForeColor = Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this._ultraPanelRight, "_ultraPanelRight");
            this._ultraPanelRight.Name = "_ultraPanelRight";
            // 
            // FCV11_ValveSettingPopUpUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._ultraPanelRight);
            this.Controls.Add(this._ultraPanelCenter);
            this.Controls.Add(this._ultraPanelLeft);
            this.Controls.Add(this.ultraPictureBox1);
            this.Name = "FCV11_ValveSettingPopUpUI";
            this.Load += new EventHandler(this.FCV11_ValveSettingPopUpUI_Load);
            this._ultraPanelLeft.ClientArea.ResumeLayout(false);
            this._ultraPanelLeft.ResumeLayout(false);
            this._ultraPanelCenter.ClientArea.ResumeLayout(false);
            this._ultraPanelCenter.ResumeLayout(false);
            this._ultraPanelRight.ClientArea.ResumeLayout(false);
            this._ultraPanelRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components;
        private ImageList _imageListValve;
        private UltraPictureBox _ultraPictureValve1A;
        private UltraPictureBox ultraPictureBox1;
        private UltraLabel _ultraLavel2B;
        private UltraLabel _ultraLavel2A;
        private UltraLabel _ultralavel3B;
        private UltraLabel _ultralavel3A;
        private UltraPictureBox _ultraPictureValve1B;
        private UltraPictureBox _ultraPictureValve2B;
        private UltraPictureBox _ultraPictureValve2A;
        private UltraPictureBox _ultraPictureValve3B;
        private UltraPictureBox _ultraPictureValve3A;
        private UltraPanel _ultraPanelLeft;
        private UltraPanel _ultraPanelCenter;
        private UltraPanel _ultraPanelRight;
        #endregion

        #region Fields - Internal
        /// <summary>
        /// The current side of each valve. They start at A, so GetData returns "A-A-A" for the
        /// three-valve model if UpdateUI was never called.
        /// </summary>
        private char _valveLeft = 'A';
        private char _valveCenter = 'A';
        private char _valveRight = 'A';
        #endregion
    }

    /// <summary>
    /// Lets the user pick one of two valve positions. The checked option index drives both the
    /// picture and the returned value.
    /// </summary>
    public class FCV12_ValveSettingPopUpUI : UserControl, IValvePopupControlContainer
    {
        #region Fields

        private static readonly int VALVE_0_POS = 0;
        private static readonly int VALVE_1_POS = 1;

        public FCV12_ValveSettingPopUpUI()
        {
            this.InitializeComponent();

            // Starts at position 0 so the picture and GetData have a defined state before UpdateUI
            // runs.
            _ultraOptionSet.CheckedIndex = VALVE_0_POS;
        }

        #endregion

        #region Properties
        public bool IsValveL { get; set; }

        #endregion

        #region Public Methods

        public void UpdateUI(int position)
        {
            if (position == VALVE_0_POS)
            {
                _ultraOptionSet.CheckedIndex = VALVE_0_POS;
            }
            else if (position == VALVE_1_POS)
            {
                _ultraOptionSet.CheckedIndex = VALVE_1_POS;
            }
            else
            {
                // Any value other than 0 or 1, for example 5 or -1, falls back to position 0.
                _ultraOptionSet.CheckedIndex = VALVE_0_POS;
            }
        }
        public int GetData()
        {
            // Returns the checked option index, which lies in the same 0 or 1 range that UpdateUI
            // accepts.
            return _ultraOptionSet.CheckedIndex;
        }
        #endregion

        #region Event Handlers

        #region Designer

        /// <summary>
        /// Wired to the option set's ValueChanged and the picture box's TextChanged. It uses the
        /// checked index directly as the image index, so option 0 shows image 0 and option 1 shows
        /// image 1.
        /// </summary>
        private void _ultraPictureBox_TextChanged(object sender, EventArgs e)
        {
            _ultraPictureBox.Image = _imageList.Images[_ultraOptionSet.CheckedIndex];
        }
        #endregion
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ValueListItem valueListItem1 = new ValueListItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FCV12_ValveSettingPopUpUI));
            ValueListItem valueListItem2 = new ValueListItem();
            this._ultraOptionSet = new UltraOptionSet();
            this._ultraPictureBox = new UltraPictureBox();
            this._imageList = new ImageList(this.components);
            ((ISupportInitialize)this._ultraOptionSet).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraOptionSet
            // 
            this._ultraOptionSet.BorderStyle = UIElementBorderStyle.None;
            valueListItem1.DataValue = "デフォルト項目";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSet.Items.AddRange(new ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionSet.ItemSpacingHorizontal = 10;
            resources.ApplyResources(this._ultraOptionSet, "_ultraOptionSet");
            this._ultraOptionSet.Name = "_ultraOptionSet";
            this._ultraOptionSet.ValueChanged += new EventHandler(this._ultraPictureBox_TextChanged);
            // 
            // _ultraPictureBox
            // 
            this._ultraPictureBox.BorderShadowColor = Color.Empty;
            resources.ApplyResources(this._ultraPictureBox, "_ultraPictureBox");
            this._ultraPictureBox.Name = "_ultraPictureBox";
            this._ultraPictureBox.TextChanged += new EventHandler(this._ultraPictureBox_TextChanged);
            // 
            // _imageList
            // 
            this._imageList.ImageStream = (ImageListStreamer)resources.GetObject("_imageList.ImageStream");
            this._imageList.TransparentColor = Color.Transparent;
            this._imageList.Images.SetKeyName(0, "valve2-1.PNG");
            this._imageList.Images.SetKeyName(1, "valve2-2.PNG");
            // 
            // FCV12_ValveSettingPopUpUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._ultraPictureBox);
            this.Controls.Add(this._ultraOptionSet);
            this.Name = "FCV12_ValveSettingPopUpUI";
            ((ISupportInitialize)this._ultraOptionSet).EndInit();
            this.ResumeLayout(false);
        }

        private IContainer components;
        private UltraOptionSet _ultraOptionSet;
        private UltraPictureBox _ultraPictureBox;
        private ImageList _imageList;
        #endregion
    }
}
