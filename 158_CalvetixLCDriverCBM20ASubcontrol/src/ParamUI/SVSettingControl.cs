/*
 * Edits a solenoid valve position through one of four child setting controls and chooses the child
 * from the valve model. The model decides which child is visible and which child the position is
 * written to or read from. Changing ValveType hides all the children, shows the matching one and
 * pushes the stored position into it, so the position carries over to the new child. Reading
 * ValvePosition pulls the value back from that child. OK first calls DoSetParamHandle and raises
 * Close only if no handler is set or the handler returns true. Cancel raises Close straight away.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller.ParamUI
{
    using Infragistics.Win.Misc;
    using Calvetix.LCDriver.CBM20A.CommonUI;
    using Calvetix.LCDriver.CommonData;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Calvetix.UniversalControl.GenericInterfaces;

    public class SVSettingControl : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
    {
        private int _valvePosition = 1;
        /// <summary>
        /// Defaults to LPGEUnit. The ValveType setter reacts only to a change, so the constructor
        /// has to call OnConfigChanged itself for this default to take effect.
        /// </summary>
        private EnumSolenoidValveModel _valveType = EnumSolenoidValveModel.LPGEUnit;
        private IContainer components;
        private SVSettingControl_10AL svSettingControl_10AL;
        private SVSettingControl_11AL svSettingControl_11AL;
        private SVSettingControl_11ALS svSettingControl_11ALS;
        private SVSettingControl_15AL svSettingControl_15AL;
        private UltraButton ultraButtonCancel;
        private UltraButton ultraButtonOK;
        private UltraLabel ultraLabel1;

        public event CloseEventHandler Close;

        public SVSettingControl()
        {
            this.InitializeComponent();
            // Shows the 10AL child and writes the default position 1 into it.
            this.OnConfigChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SVSettingControl));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new UltraLabel();
            this.svSettingControl_10AL = new SVSettingControl_10AL();
            this.svSettingControl_11AL = new SVSettingControl_11AL();
            this.svSettingControl_11ALS = new SVSettingControl_11ALS();
            this.svSettingControl_15AL = new SVSettingControl_15AL();
            this.ultraButtonOK = new UltraButton();
            this.ultraButtonCancel = new UltraButton();
            this.SuspendLayout();
            manager.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.svSettingControl_10AL.BackColor = System.Drawing.Color.FromArgb(0xde, 0xe0, 0xe3);
            manager.ApplyResources(this.svSettingControl_10AL, "svSettingControl_10AL");
            this.svSettingControl_10AL.Name = "svSettingControl_10AL";
            this.svSettingControl_10AL.ValvePosition = 1;
            this.svSettingControl_11AL.BackColor = System.Drawing.Color.FromArgb(0xde, 0xe0, 0xe3);
            manager.ApplyResources(this.svSettingControl_11AL, "svSettingControl_11AL");
            this.svSettingControl_11AL.Name = "svSettingControl_11AL";
            this.svSettingControl_11AL.ValvePosition = 0;
            this.svSettingControl_11ALS.BackColor = System.Drawing.Color.FromArgb(0xde, 0xe0, 0xe3);
            manager.ApplyResources(this.svSettingControl_11ALS, "svSettingControl_11ALS");
            this.svSettingControl_11ALS.Name = "svSettingControl_11ALS";
            this.svSettingControl_11ALS.ValvePosition = 0;
            this.svSettingControl_15AL.BackColor = System.Drawing.Color.FromArgb(0xde, 0xe0, 0xe3);
            manager.ApplyResources(this.svSettingControl_15AL, "svSettingControl_15AL");
            this.svSettingControl_15AL.Name = "svSettingControl_15AL";
            this.svSettingControl_15AL.ValvePosition = 0;
            appearance.BackColor = System.Drawing.Color.FromArgb(0xec, 0xed, 0xef);
            appearance.BorderColor = System.Drawing.Color.FromArgb(0x89, 140, 0x8f);
            this.ultraButtonOK.Appearance = appearance;
            this.ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            appearance2.BackColor = System.Drawing.Color.FromArgb(0xd9, 0xea, 0xff);
            appearance2.BorderColor = System.Drawing.Color.FromArgb(0x89, 140, 0x8f);
            this.ultraButtonOK.HotTrackAppearance = appearance2;
            manager.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
            this.ultraButtonOK.Name = "ultraButtonOK";
            appearance3.BackColor = System.Drawing.Color.FromArgb(0xc3, 0xde, 0xff);
            appearance3.BorderColor = System.Drawing.Color.FromArgb(0x89, 140, 0x8f);
            this.ultraButtonOK.PressedAppearance = appearance3;
            this.ultraButtonOK.ShowFocusRect = false;
            this.ultraButtonOK.ShowOutline = false;
            this.ultraButtonOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonOK.Click += new EventHandler(this.ultraButtonOK_Click);
            appearance4.BackColor = System.Drawing.Color.FromArgb(0xec, 0xed, 0xef);
            appearance4.BorderColor = System.Drawing.Color.FromArgb(0x89, 140, 0x8f);
            this.ultraButtonCancel.Appearance = appearance4;
            this.ultraButtonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            appearance5.BackColor = System.Drawing.Color.FromArgb(0xd9, 0xea, 0xff);
            appearance5.BorderColor = System.Drawing.Color.FromArgb(0x89, 140, 0x8f);
            this.ultraButtonCancel.HotTrackAppearance = appearance5;
            manager.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            appearance6.BackColor = System.Drawing.Color.FromArgb(0xc3, 0xde, 0xff);
            appearance6.BorderColor = System.Drawing.Color.FromArgb(0x89, 140, 0x8f);
            this.ultraButtonCancel.PressedAppearance = appearance6;
            this.ultraButtonCancel.ShowFocusRect = false;
            this.ultraButtonCancel.ShowOutline = false;
            this.ultraButtonCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonCancel.Click += new EventHandler(this.ultraButtonCancel_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0xde, 0xe0, 0xe3);
            this.Controls.Add(this.ultraButtonCancel);
            this.Controls.Add(this.ultraButtonOK);
            this.Controls.Add(this.svSettingControl_15AL);
            this.Controls.Add(this.svSettingControl_11ALS);
            this.Controls.Add(this.svSettingControl_11AL);
            this.Controls.Add(this.svSettingControl_10AL);
            this.Controls.Add(this.ultraLabel1);
            manager.ApplyResources(this, "$this");
            this.Name = "SVSettingControl";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hides all four children and then shows the one that fits the model. LPGEUnit, FCV10AL
        /// and FCV10ALvp share the 10AL child, and FCV11ALS and RSV30A share the 11ALS child. A
        /// model with no case here leaves every child hidden. Layout stays suspended during the
        /// change and runs once at the end.
        /// </summary>
        private void OnConfigChanged()
        {
            this.SuspendLayout();
            this.svSettingControl_10AL.Visible = false;
            this.svSettingControl_11AL.Visible = false;
            this.svSettingControl_11ALS.Visible = false;
            this.svSettingControl_15AL.Visible = false;
            switch (this._valveType)
            {
                case EnumSolenoidValveModel.LPGEUnit:
                case EnumSolenoidValveModel.FCV10AL:
                case EnumSolenoidValveModel.FCV10ALvp:
                    this.svSettingControl_10AL.Visible = true;
                    break;

                case EnumSolenoidValveModel.FCV11AL:
                    this.svSettingControl_11AL.Visible = true;
                    break;

                case EnumSolenoidValveModel.FCV11ALS:
                case EnumSolenoidValveModel.RSV30A:
                    this.svSettingControl_11ALS.Visible = true;
                    break;

                case EnumSolenoidValveModel.FCV15AL:
                    this.svSettingControl_15AL.Visible = true;
                    break;
            }
            // Sends the stored position to the child that has just become visible. Without this,
            // the child would keep whatever value it held before.
            this.OnValvePositionChanged();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Writes only to the child for the current model, and the hidden children keep their old
        /// values. For a model with no case, nothing is written.
        /// </summary>
        private void OnValvePositionChanged()
        {
            switch (this._valveType)
            {
                case EnumSolenoidValveModel.LPGEUnit:
                case EnumSolenoidValveModel.FCV10AL:
                case EnumSolenoidValveModel.FCV10ALvp:
                    this.svSettingControl_10AL.ValvePosition = this._valvePosition;
                    break;

                case EnumSolenoidValveModel.FCV11AL:
                    this.svSettingControl_11AL.ValvePosition = this._valvePosition;
                    break;

                case EnumSolenoidValveModel.FCV11ALS:
                case EnumSolenoidValveModel.RSV30A:
                    this.svSettingControl_11ALS.ValvePosition = this._valvePosition;
                    break;

                case EnumSolenoidValveModel.FCV15AL:
                    this.svSettingControl_15AL.ValvePosition = this._valvePosition;
                    break;
            }
        }

        /// <summary>
        /// Cancel closes without calling DoSetParamHandle, so nothing is applied.
        /// </summary>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            if (this.Close != null)
            {
                this.Close();
            }
        }

        /// <summary>
        /// If DoSetParamHandle returns false, the control stays open so the user can correct the
        /// input.
        /// </summary>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            if (this.DoSetParamHandle == null || this.DoSetParamHandle())
            {
                if (this.Close != null)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Reads the position back from the child for the current model, using the same grouping of
        /// models as OnConfigChanged. For a model with no case, _valvePosition stays unchanged.
        /// </summary>
        private void UpdateValvePosition()
        {
            switch (this._valveType)
            {
                case EnumSolenoidValveModel.LPGEUnit:
                case EnumSolenoidValveModel.FCV10AL:
                case EnumSolenoidValveModel.FCV10ALvp:
                    this._valvePosition = this.svSettingControl_10AL.ValvePosition;
                    break;

                case EnumSolenoidValveModel.FCV11AL:
                    this._valvePosition = this.svSettingControl_11AL.ValvePosition;
                    break;

                case EnumSolenoidValveModel.FCV11ALS:
                case EnumSolenoidValveModel.RSV30A:
                    this._valvePosition = this.svSettingControl_11ALS.ValvePosition;
                    break;

                case EnumSolenoidValveModel.FCV15AL:
                    this._valvePosition = this.svSettingControl_15AL.ValvePosition;
                    break;
            }
        }

        /// <summary>
        /// Called when OK is clicked. Its boolean result decides whether Close is raised.
        /// </summary>
        public DoSetParamDelegate DoSetParamHandle { get; set; }

        /// <summary>
        /// Setting the same model again does nothing, so the layout is rebuilt only on a real
        /// change.
        /// </summary>
        public EnumSolenoidValveModel ValveType
        {
            get
            {
                return this._valveType;
            }
            set
            {
                if (this._valveType != value)
                {
                    this._valveType = value;
                    this.OnConfigChanged();
                }
            }
        }

        /// <summary>
        /// The getter refreshes from the visible child before it returns. The setter does no range
        /// check here, so any limit on the value comes from the child control.
        /// </summary>
        public int ValvePosition
        {
            get
            {
                this.UpdateValvePosition();
                return this._valvePosition;
            }
            set
            {
                this._valvePosition = value;
                this.OnValvePositionChanged();
            }
        }
    }
}
