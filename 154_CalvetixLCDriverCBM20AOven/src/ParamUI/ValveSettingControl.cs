/*
 * Lets the user choose a valve position through one of four child setting panels, picking which
 * panel is shown from the valve model and whether column settings are used. Changing ValveType or
 * UseColumnSettings reruns OnConfigChanged, which hides every panel, shows the matching one and
 * pushes the stored position into it. Reading ValvePosition pulls the value back from the matching
 * panel, and writing it pushes the value into that panel. OK runs DoSetParamHandle and raises
 * Close unless the handler returns false, while Cancel raises Close directly. Column nicknames are
 * kept in fields and forwarded to the column panels.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CBM20A.Oven.ParamUI
{
    public class ValveSettingControl : System.Windows.Forms.UserControl ,
        Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemObjectClosedEvent, ITilePanelActionBase
    {
        #region 変数

        /// <summary>
        /// With this default model and column settings off, the constructor's OnConfigChanged shows
        /// the 2pos panel first.
        /// </summary>
        private EnumOvenValveModel _valveType = EnumOvenValveModel.FCV12AH;
        private bool _useColumnSettings = false;
        /// <summary>
        /// Cached position, current only as of the last get or set of ValvePosition, because panel
        /// edits are read back only in UpdateValvePosition.
        /// </summary>
        private int _valvePosition = 0;

        /// <summary>
        /// Nickname getters return these fields, which start empty, while the column panels start
        /// with the designer names "Column1" and so on until a setter runs.
        /// </summary>
        private string _column1_Nickname = string.Empty;
        private string _column2_Nickname = string.Empty;
        private string _column3_Nickname = string.Empty;
        private string _column4_Nickname = string.Empty;
        private string _column5_Nickname = string.Empty;
        private string _column6_Nickname = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private RVSettingControl_2pos rvSettingControl_2pos;
        private RVSettingControl_6pos rvSettingControl_6pos;
        private RVSettingControl_Column2 rvSettingControl_Column2;
        private RVSettingControl_Column rvSettingControl_Column6;

        #endregion

        #region メソッド

        public ValveSettingControl()
        {
            InitializeComponent();

            // Must come after InitializeComponent because it touches the child panels created
            // there; it also overwrites the matching panel's designer ValvePosition with the
            // field's 0.
            this.OnConfigChanged();
        }

        private void OnConfigChanged()
        {
            // Layout is suspended while the four panels change visibility, so the layout pass
            // happens once at the end.
            this.SuspendLayout();

            rvSettingControl_2pos.Visible = false;
            rvSettingControl_6pos.Visible = false;
            rvSettingControl_Column2.Visible = false;
            rvSettingControl_Column6.Visible = false;

            // FCV12AH, FCV32AH and FCV36AH use the 2pos or Column2 panel, and FCV14AH and FCV34AH
            // use the 6pos or Column6 panel; any other model leaves all four panels hidden.
            switch (_valveType)
            {
                case EnumOvenValveModel.FCV12AH:
                case EnumOvenValveModel.FCV32AH:
                case EnumOvenValveModel.FCV36AH:
                    if (_useColumnSettings)
                    {
                        rvSettingControl_Column2.Visible = true;
                    }
                    else
                    {
                        rvSettingControl_2pos.Visible = true;
                    }
                    break;
                case EnumOvenValveModel.FCV14AH:
                case EnumOvenValveModel.FCV34AH:
                    if (_useColumnSettings)
                    {
                        rvSettingControl_Column6.Visible = true;
                    }
                    else
                    {
                        rvSettingControl_6pos.Visible = true;
                    }
                    break;
                default:
                    break;
            }

            // Carries the cached position into the newly shown panel; for example, with
            // _valvePosition 3, switching to FCV14AH shows the 6pos panel already set to 3.
            this.OnValvePositionChanged();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Uses the same model-to-panel mapping as OnConfigChanged, and the two must stay in step
        /// or the value is read from a hidden panel. For an unlisted model, _valvePosition keeps
        /// its old value.
        /// </summary>
        private void UpdateValvePosition()
        {
            switch (_valveType)
            {
                case EnumOvenValveModel.FCV12AH:
                case EnumOvenValveModel.FCV32AH:
                case EnumOvenValveModel.FCV36AH:
                    if (_useColumnSettings)
                    {
                        _valvePosition = rvSettingControl_Column2.ValvePosition;
                    }
                    else
                    {
                        _valvePosition = rvSettingControl_2pos.ValvePosition;
                    }
                    break;
                case EnumOvenValveModel.FCV14AH:
                case EnumOvenValveModel.FCV34AH:
                    if (_useColumnSettings)
                    {
                        _valvePosition = rvSettingControl_Column6.ValvePosition;
                    }
                    else
                    {
                        _valvePosition = rvSettingControl_6pos.ValvePosition;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Mirrors UpdateValvePosition in the other direction; for an unlisted model no panel is
        /// written, so the value lives only in the field.
        /// </summary>
        private void OnValvePositionChanged()
        {
            switch (_valveType)
            {
                case EnumOvenValveModel.FCV12AH:
                case EnumOvenValveModel.FCV32AH:
                case EnumOvenValveModel.FCV36AH:
                    if (_useColumnSettings)
                    {
                        rvSettingControl_Column2.ValvePosition = _valvePosition;
                    }
                    else
                    {
                        rvSettingControl_2pos.ValvePosition = _valvePosition;
                    }
                    break;
                case EnumOvenValveModel.FCV14AH:
                case EnumOvenValveModel.FCV34AH:
                    if (_useColumnSettings)
                    {
                        rvSettingControl_Column6.ValvePosition = _valvePosition;
                    }
                    else
                    {
                        rvSettingControl_6pos.ValvePosition = _valvePosition;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// If DoSetParamHandle returns false the control stays open; if no handler is set, Close is
        /// raised straight away.
        /// </summary>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            if (DoSetParamHandle != null)
            {
                if (DoSetParamHandle() == false)
                {
                    return;
                }
            }

            if (Close != null)
            {
                Close();
            }
        }

        /// <summary>
        /// Closes without calling DoSetParamHandle, so nothing is applied.
        /// </summary>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            if (Close != null)
            {
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValveSettingControl));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.rvSettingControl_Column6 = new RVSettingControl_Column();
            this.rvSettingControl_Column2 = new RVSettingControl_Column2();
            this.rvSettingControl_6pos = new RVSettingControl_6pos();
            this.rvSettingControl_2pos = new RVSettingControl_2pos();
            this.SuspendLayout();
            // 
            // ultraButtonOK
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance1.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this.ultraButtonOK.Appearance = appearance1;
            this.ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance2.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance2.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this.ultraButtonOK.HotTrackAppearance = appearance2;
            resources.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
            this.ultraButtonOK.Name = "ultraButtonOK";
            appearance3.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance3.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this.ultraButtonOK.PressedAppearance = appearance3;
            this.ultraButtonOK.ShowFocusRect = false;
            this.ultraButtonOK.ShowOutline = false;
            this.ultraButtonOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraButtonCancel
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance4.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this.ultraButtonCancel.Appearance = appearance4;
            this.ultraButtonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance5.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance5.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this.ultraButtonCancel.HotTrackAppearance = appearance5;
            resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            appearance6.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance6.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this.ultraButtonCancel.PressedAppearance = appearance6;
            this.ultraButtonCancel.ShowFocusRect = false;
            this.ultraButtonCancel.ShowOutline = false;
            this.ultraButtonCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // rvSettingControl_Column6
            // 
            this.rvSettingControl_Column6.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            resources.ApplyResources(this.rvSettingControl_Column6, "rvSettingControl_Column6");
            this.rvSettingControl_Column6.Name = "rvSettingControl_Column6";
            this.rvSettingControl_Column6.Nickname1 = "Column1";
            this.rvSettingControl_Column6.Nickname2 = "Column2";
            this.rvSettingControl_Column6.Nickname3 = "Column3";
            this.rvSettingControl_Column6.Nickname4 = "Column4";
            this.rvSettingControl_Column6.Nickname5 = "Column5";
            this.rvSettingControl_Column6.Nickname6 = "Column6";
            this.rvSettingControl_Column6.ValvePosition = 1;
            // 
            // rvSettingControl_Column2
            // 
            this.rvSettingControl_Column2.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            resources.ApplyResources(this.rvSettingControl_Column2, "rvSettingControl_Column2");
            this.rvSettingControl_Column2.Name = "rvSettingControl_Column2";
            this.rvSettingControl_Column2.Nickname1 = "Column1";
            this.rvSettingControl_Column2.Nickname2 = "Column2";
            this.rvSettingControl_Column2.ValvePosition = 0;
            // 
            // rvSettingControl_6pos
            // 
            this.rvSettingControl_6pos.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            resources.ApplyResources(this.rvSettingControl_6pos, "rvSettingControl_6pos");
            this.rvSettingControl_6pos.Name = "rvSettingControl_6pos";
            this.rvSettingControl_6pos.ValvePosition = 1;
            // 
            // rvSettingControl_2pos
            // 
            this.rvSettingControl_2pos.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            resources.ApplyResources(this.rvSettingControl_2pos, "rvSettingControl_2pos");
            this.rvSettingControl_2pos.Name = "rvSettingControl_2pos";
            this.rvSettingControl_2pos.ValvePosition = 0;
            // 
            // ValveSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.Controls.Add(this.rvSettingControl_Column6);
            this.Controls.Add(this.rvSettingControl_Column2);
            this.Controls.Add(this.rvSettingControl_6pos);
            this.Controls.Add(this.rvSettingControl_2pos);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraButtonCancel);
            this.Controls.Add(this.ultraButtonOK);
            resources.ApplyResources(this, "$this");
            this.Name = "ValveSettingControl";
            this.ResumeLayout(false);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Called by the OK button before closing; returning false keeps the control open.
        /// </summary>
        public DoSetParamDelegate DoSetParamHandle { get; set; }

        public EnumOvenValveModel ValveType
        {
            get { return _valveType; }
            // The equality check skips OnConfigChanged and its layout pass when the model is
            // unchanged.
            set
            {
                if (_valveType != value)
                {
                    _valveType = value;
                    this.OnConfigChanged();
                }
            }
        }

        public bool UseColumnSettings
        {
            get { return _useColumnSettings; }
            // Switches between the plain position panels and the column panels for the same model,
            // carrying the cached position over.
            set
            {
                if (_useColumnSettings != value)
                {
                    _useColumnSettings = value;
                    this.OnConfigChanged();
                }
            }
        }

        /// <summary>
        /// Nicknames 1 and 2 go to both column panels, because the Column2 panel has only two
        /// names; nicknames 3 to 6 go only to the Column6 panel.
        /// </summary>
        public string Column1_Nickname
        {
            get { return _column1_Nickname; }
            set
            {
                _column1_Nickname = value;
                rvSettingControl_Column2.Nickname1 = _column1_Nickname;
                rvSettingControl_Column6.Nickname1 = _column1_Nickname;
            }
        }
        public string Column2_Nickname
        {
            get { return _column2_Nickname; }
            set
            {
                _column2_Nickname = value;
                rvSettingControl_Column2.Nickname2 = _column2_Nickname;
                rvSettingControl_Column6.Nickname2 = _column2_Nickname;
            }
        }
        public string Column3_Nickname
        {
            get { return _column3_Nickname; }
            set
            {
                _column3_Nickname = value;
                rvSettingControl_Column6.Nickname3 = _column3_Nickname;
            }
        }
        public string Column4_Nickname
        {
            get { return _column4_Nickname; }
            set
            {
                _column4_Nickname = value;
                rvSettingControl_Column6.Nickname4 = _column4_Nickname;
            }
        }
        public string Column5_Nickname
        {
            get { return _column5_Nickname; }
            set
            {
                _column5_Nickname = value;
                rvSettingControl_Column6.Nickname5 = _column5_Nickname;
            }
        }
        public string Column6_Nickname
        {
            get { return _column6_Nickname; }
            set
            {
                _column6_Nickname = value;
                rvSettingControl_Column6.Nickname6 = _column6_Nickname;
            }
        }

        /// <summary>
        /// The getter first reads from the panel that matches the current model and mode, so it
        /// reflects user edits; the setter stores the value and then writes it into that panel.
        /// </summary>
        public int ValvePosition 
        {
            get
            {
                this.UpdateValvePosition();
                return _valvePosition;
            }
            set
            {
                _valvePosition = value;
                this.OnValvePositionChanged();
            }
        }
        #endregion

        #region IUCGenericItemObjectClosedEvent メンバ

        /// <summary>
        /// Raised by Cancel, and by OK once DoSetParamHandle is absent or has not returned false;
        /// nothing is raised when no handler is attached.
        /// </summary>
        public event Calvetix.UniversalControl.GenericInterfaces.CloseEventHandler Close;

        #endregion
    }
}
