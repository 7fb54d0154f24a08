/*
 * A WinForms user control with four two-choice option sets, one for each mobile-phase port A to D,
 * that shows and edits which side each port's solenoid valve is switched to. SetConfiguration has
 * to run first: it shows the option sets of installed ports and builds an ordered port list (one
 * port, or three for FCV11AL) that the later calls depend on. SetValvePosition decodes a numeric
 * valve code through that list into four per-port fields and checks the matching options.
 * GetValvePosition reads the options back into the same fields and returns their names as strings.
 * OK calls the DoSetParamHandle delegate and raises Close only if the delegate is absent or
 * returns true, while Cancel raises Close directly.
 */
namespace Calvetix.LCDriver.LC2030.Pump.ParamUI
{
    using Calvetix.LCDriver.CommonData;
    using Calvetix.UniversalControl.GenericInterfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Buffer Fluid grad setting control.
    /// </summary>
    public class MobilePhaseGradSettingControl : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
    {
        // Event definition
        /// <summary>
        /// External event to close parameter window
        /// </summary>
        public event CloseEventHandler Close;
        /// <summary>
        /// Raises Close only when something has subscribed, so calling it with no listener does
        /// nothing.
        /// </summary>
        private void FireCloseEvent()
        {
            if (Close != null)
            {
                Close();
            }
        }

        /// <summary>
        /// This delegate to Set Parameter
        /// </summary>
        public CBM20A.IntegratedBaseUI.ParamUI.DoSetParamDelegate DoSetParamHandle { get; set; }

        /// <summary>
        /// Solenoid Valve type.
        /// </summary>
        private EnumSolenoidValveModel _valveType;

        /// <summary>
        /// Port (valve) structure
        /// </summary>
        private List<ConfigData.EnumMobilePhasePort> _valvePositionList = new List<ConfigData.EnumMobilePhasePort>();

        /// <summary>
        /// Port position type.
        /// </summary>
        private ConfigData.EnumMobilePhasePort _portPositionType;

        /// <summary>
        /// Solenoid port type
        /// </summary>
        private MethodData.EnumValvePosition _solenoidPortType1;
        /// <summary>
        /// These three fields and _solenoidPortType1 are keyed by port letter A to D, not by
        /// position in _valvePositionList, and SetValvePosition maps list positions onto them.
        /// </summary>
        private MethodData.EnumValvePosition _solenoidPortType2;
        private MethodData.EnumValvePosition _solenoidPortType3;
        private MethodData.EnumValvePosition _solenoidPortType4;

        /// <summary>
        /// Constructor of the <see cref="MobilePhaseGradSettingControl"/> class
        /// </summary>
        public MobilePhaseGradSettingControl()
        {
            // Builds four option sets with two items each and the first item checked, so every
            // port shows the first side until SetValvePosition changes it.
            InitializeComponent();
        }

        /// <summary>
        /// Sets configuration value.
        /// </summary>
        /// <param name="hasValvePortA">a safe valvle is installed at the port A.</param>
        /// <param name="hasValvePortB">a safe valvle is installed at the port B.</param>
        /// <param name="hasValvePortC">a safe valvle is installed at the port C.</param>
        /// <param name="hasValvePortD">a safe valvle is installed at the port D.</param>
        /// <param name="valveType">Solenoid Valve type.</param>
        /// <param name="port1">Port 1</param>
        /// <param name="port2">Port 2</param>
        /// <param name="port3">Port 3</param>
        public void SetConfiguration(bool hasValvePortA, bool hasValvePortB, bool hasValvePortC, bool hasValvePortD, 
                                                            EnumSolenoidValveModel valveType, 
                                            ConfigData.EnumMobilePhasePort port1, ConfigData.EnumMobilePhasePort port2, ConfigData.EnumMobilePhasePort port3)
        {
            // Only visibility changes here: SetValvePosition still writes CheckedIndex on all four
            // option sets and Convert2GradValvePosition still reads all four.
            this._ultraOptionSetGradA.Visible = hasValvePortA;
            this._ultraOptionSetGradB.Visible = hasValvePortB;
            this._ultraOptionSetGradC.Visible = hasValvePortC;
            this._ultraOptionSetGradD.Visible = hasValvePortD;

            bool hasAnyAvailablePort = hasValvePortA | hasValvePortB | hasValvePortC | hasValvePortD;

            this._valveType = valveType;
            // The list is cleared before the early return so a repeat call with no ports leaves no
            // stale entries. With an empty list SetValvePosition changes no port field and every
            // port reads back as Side_1.
            this._valvePositionList.Clear();
            if (hasAnyAvailablePort == false)
            {
                return;
            }

            // Order matters, because list position i is matched against digit i+1 of the valve
            // code. port1 answers to digit 1 and, for FCV11AL only, port2 to 2 and port3 to 3;
            // other models keep just port1.
            this._valvePositionList.Add(port1);
            if (valveType == EnumSolenoidValveModel.FCV11AL)
            {
                this._valvePositionList.Add(port2);
                this._valvePositionList.Add(port3);
            }
        }

        /// <summary>
        /// Gets the radio button control of specified port.
        /// </summary>
        /// <param name="port">a port.</param>
        /// <returns>radio button control.</returns>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet GetOptionSetControl(ConfigData.EnumMobilePhasePort port)
        {
            Infragistics.Win.UltraWinEditors.UltraOptionSet optionSet = null;
            // Only the four letters map to a control, and any other value returns null, so a
            // caller must check the result before use.
            switch (port)
            {
                case ConfigData.EnumMobilePhasePort.A:
                    optionSet = this._ultraOptionSetGradA;
                    break;

                case ConfigData.EnumMobilePhasePort.B:
                    optionSet = this._ultraOptionSetGradB;
                    break;

                case ConfigData.EnumMobilePhasePort.C:
                    optionSet = this._ultraOptionSetGradC;
                    break;

                case ConfigData.EnumMobilePhasePort.D:
                    optionSet = this._ultraOptionSetGradD;
                    break;

                default:
                    break;
            }

            return optionSet;
        }

        /// <summary>
        /// Converts the control values to valve positions.
        /// </summary>
        private void Convert2GradValvePosition()
        {
            // Overwrites all four fields from the controls, so values stored by SetValvePosition
            // are replaced by what is checked now.
            this._solenoidPortType1 = this.Convert2GradValvePosition(this._ultraOptionSetGradA, ConfigData.EnumMobilePhasePort.A);
            this._solenoidPortType2 = this.Convert2GradValvePosition(this._ultraOptionSetGradB, ConfigData.EnumMobilePhasePort.B);
            this._solenoidPortType3 = this.Convert2GradValvePosition(this._ultraOptionSetGradC, ConfigData.EnumMobilePhasePort.C);
            this._solenoidPortType4 = this.Convert2GradValvePosition(this._ultraOptionSetGradD, ConfigData.EnumMobilePhasePort.D);
        }

        /// <summary>
        /// Converts the control value of specified port to a valve position.
        /// </summary>
        /// <param name="optionSet">radio button control of specified port.</param>
        /// <param name="port">port</param>
        /// <returns>Sets valve position.</returns>
        private MethodData.EnumValvePosition Convert2GradValvePosition(Infragistics.Win.UltraWinEditors.UltraOptionSet optionSet, ConfigData.EnumMobilePhasePort port)
        {
            // A port missing from the configured list always reports Side_1, whatever its option
            // set shows.
            if (this._valvePositionList.Contains(port) == false)
            {
                return MethodData.EnumValvePosition.Side_1;
            }

            MethodData.EnumValvePosition ret = MethodData.EnumValvePosition.Side_1;
            // Only the second item (index 1) gives Side_2, and any other CheckedIndex gives
            // Side_1.
            if (optionSet.CheckedIndex == 1)
            {
                ret = MethodData.EnumValvePosition.Side_2;
            }

            return ret;
        }

        /// <summary>
        /// Sets valve position.
        /// </summary>
        /// <param name="portPosition">port position.</param>
        /// <param name="valvePosition">the value of valve postion.</param>
        public void SetValvePosition(int portPosition, int valvePosition)
        {
            // Port position
            this._portPositionType = (ConfigData.EnumMobilePhasePort)(portPosition - 1);

            // Solenoid port
            string targetValve = valvePosition.ToString();
            // Each configured port is Side_2 when the decimal text of valvePosition contains its
            // 1-based list position. For example, with list [B, A, C] and valvePosition 13, B
            // (digit 1) and C (digit 3) become Side_2 and A (digit 2) becomes Side_1.
            for (int i = 0; i < _valvePositionList.Count; i++)
            {
                ConfigData.EnumMobilePhasePort targetPort = this._valvePositionList[i];
                int index = i + 1;

                MethodData.EnumValvePosition solenoidPort;
                // IndexOf searches the whole string, so digit order and repeats do not matter: 31
                // and 13 give the same result, and 0 turns every port to Side_1.
                solenoidPort = targetValve.IndexOf(index.ToString()) == -1 ?
                                    MethodData.EnumValvePosition.Side_1 : MethodData.EnumValvePosition.Side_2;

                // A port absent from the list is not visited, so its field keeps whatever value it
                // held before this call.
                switch (targetPort)
                {
                    case ConfigData.EnumMobilePhasePort.A:
                        this._solenoidPortType1 = solenoidPort;
                        break;

                    case ConfigData.EnumMobilePhasePort.B:
                        this._solenoidPortType2 = solenoidPort;
                        break;

                    case ConfigData.EnumMobilePhasePort.C:
                        this._solenoidPortType3 = solenoidPort;
                        break;

                    case ConfigData.EnumMobilePhasePort.D:
                        this._solenoidPortType4 = solenoidPort;
                        break;

                    default:
                        break;
                }
            }

            // All four option sets are synced from the fields. A field whose numeric value is 0
            // checks the first item and any other value checks the second, hidden ports included.
            this._ultraOptionSetGradA.CheckedIndex = (int)this._solenoidPortType1 == 0 ? 0 : 1;
            this._ultraOptionSetGradB.CheckedIndex = (int)this._solenoidPortType2 == 0 ? 0 : 1;
            this._ultraOptionSetGradC.CheckedIndex = (int)this._solenoidPortType3 == 0 ? 0 : 1;
            this._ultraOptionSetGradD.CheckedIndex = (int)this._solenoidPortType4 == 0 ? 0 : 1;
        }

        /// <summary>
        /// Gets valve position.
        /// </summary>
        /// <param name="portPosition">port position.</param>
        /// <param name="solenoidPort1">solenoid port 1.</param>
        /// <param name="solenoidPort2">solenoid port 2.</param>
        /// <param name="solenoidPort3">solenoid port 3.</param>
        /// <param name="solenoidPort4">solenoid port 4.</param>
        public void GetValvePosition(out string portPosition, out string solenoidPort1, out string solenoidPort2, out string solenoidPort3, out string solenoidPort4)
        {
            // Refreshes the fields from the controls first, so the strings reflect what the user
            // has checked rather than the last SetValvePosition values.
            this.Convert2GradValvePosition();

            // _portPositionType is only set by SetValvePosition, so without such a call this is
            // the name of the enum's default value.
            portPosition = this._portPositionType.ToString();
            solenoidPort1 = this._solenoidPortType1.ToString();
            solenoidPort2 = this._solenoidPortType2.ToString();
            solenoidPort3 = this._solenoidPortType3.ToString();
            solenoidPort4 = this._solenoidPortType4.ToString();
        }

        /// <summary>
        /// Click event of OK button.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            // Without a delegate, OK simply closes the window.
            if (this.DoSetParamHandle != null)
            {
                // A false result keeps the window open and skips Close, so the user can correct
                // the input.
                if (!this.DoSetParamHandle())
                {
                    return;
                }
            }

            // Close is raised only after the delegate succeeded or when no delegate is set.
            if (Close != null)
            {
                Close();
            }
        }

        /// <summary>
        /// Click event of Cancel button.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel raises Close without calling DoSetParamHandle, so no parameters are applied.
            if (Close != null)
            {
                Close();
            }
        }

        /// <summary>
        /// Cleans up any resources being used
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not during
            // finalization, and only if InitializeComponent created it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base class still runs in every case, so the child controls added in
            // InitializeComponent are disposed with the control.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobilePhaseGradSettingControl));
            Infragistics.Win.Appearance appearance187 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem optionItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraOptionSetGradD = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraOptionSetGradC = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraOptionSetGradB = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraOptionSetGradA = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraLabelMobilePhase = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradA)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ultraButtonOK
            // 
            resources.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
            appearance187.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance187.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonOK.Appearance = appearance187;
            this.ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            appearance188.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance188.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonOK.HotTrackAppearance = appearance188;
            this.ultraButtonOK.Name = "ultraButtonOK";
            appearance189.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance189.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonOK.PressedAppearance = appearance189;
            this.ultraButtonOK.ShowFocusRect = false;
            this.ultraButtonOK.ShowOutline = false;
            this.ultraButtonOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraButtonCancel
            // 
            resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
            appearance190.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance190.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonCancel.Appearance = appearance190;
            this.ultraButtonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            appearance191.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance191.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonCancel.HotTrackAppearance = appearance191;
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            appearance192.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance192.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonCancel.PressedAppearance = appearance192;
            this.ultraButtonCancel.ShowFocusRect = false;
            this.ultraButtonCancel.ShowOutline = false;
            this.ultraButtonCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            // 
            // _ultraOptionSetGradD
            // 
            this._ultraOptionSetGradD.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraOptionSetGradD.CheckedIndex = 0;
            optionItem3.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            optionItem3.DataValue = 0;
            resources.ApplyResources(optionItem3, "valueListItem1");
            optionItem3.ForceApplyResources = "";
            valueListItem1.DataValue = 1;
            resources.ApplyResources(valueListItem1, "valueListItem2");
            valueListItem1.ForceApplyResources = "";
            this._ultraOptionSetGradD.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            optionItem3,
            valueListItem1});
            this._ultraOptionSetGradD.ItemSpacingVertical = 5;
            resources.ApplyResources(this._ultraOptionSetGradD, "_ultraOptionSetGradD");
            this._ultraOptionSetGradD.Name = "_ultraOptionSetGradD";
            this._ultraOptionSetGradD.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraOptionSetGradC
            // 
            this._ultraOptionSetGradC.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraOptionSetGradC.CheckedIndex = 0;
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            valueListItem2.DataValue = 0;
            resources.ApplyResources(valueListItem2, "valueListItem3");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = 1;
            resources.ApplyResources(valueListItem3, "valueListItem4");
            valueListItem3.ForceApplyResources = "";
            this._ultraOptionSetGradC.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3});
            this._ultraOptionSetGradC.ItemSpacingVertical = 5;
            resources.ApplyResources(this._ultraOptionSetGradC, "_ultraOptionSetGradC");
            this._ultraOptionSetGradC.Name = "_ultraOptionSetGradC";
            this._ultraOptionSetGradC.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraOptionSetGradB
            // 
            this._ultraOptionSetGradB.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraOptionSetGradB.CheckedIndex = 0;
            valueListItem4.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            valueListItem4.DataValue = 0;
            resources.ApplyResources(valueListItem4, "valueListItem5");
            valueListItem4.ForceApplyResources = "";
            valueListItem5.DataValue = 1;
            resources.ApplyResources(valueListItem5, "valueListItem6");
            valueListItem5.ForceApplyResources = "";
            this._ultraOptionSetGradB.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this._ultraOptionSetGradB.ItemSpacingVertical = 5;
            resources.ApplyResources(this._ultraOptionSetGradB, "_ultraOptionSetGradB");
            this._ultraOptionSetGradB.Name = "_ultraOptionSetGradB";
            this._ultraOptionSetGradB.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraOptionSetGradA
            // 
            this._ultraOptionSetGradA.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraOptionSetGradA.CheckedIndex = 0;
            valueListItem15.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            valueListItem15.DataValue = 0;
            resources.ApplyResources(valueListItem15, "valueListItem15");
            valueListItem15.ForceApplyResources = "";
            valueListItem16.DataValue = 1;
            resources.ApplyResources(valueListItem16, "valueListItem16");
            valueListItem16.ForceApplyResources = "";
            this._ultraOptionSetGradA.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16});
            this._ultraOptionSetGradA.ItemSpacingVertical = 5;
            resources.ApplyResources(this._ultraOptionSetGradA, "_ultraOptionSetGradA");
            this._ultraOptionSetGradA.Name = "_ultraOptionSetGradA";
            this._ultraOptionSetGradA.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelMobilePhase
            // 
            resources.ApplyResources(this._ultraLabelMobilePhase, "_ultraLabelMobilePhase");
            this._ultraLabelMobilePhase.Name = "_ultraLabelMobilePhase";
            // 
            // MobilePhaseGradSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._ultraOptionSetGradD);
            this.Controls.Add(this.ultraButtonOK);
            this.Controls.Add(this._ultraOptionSetGradC);
            this.Controls.Add(this._ultraOptionSetGradB);
            this.Controls.Add(this.ultraButtonCancel);
            this.Controls.Add(this._ultraOptionSetGradA);
            this.Controls.Add(this._ultraLabelMobilePhase);
            resources.ApplyResources(this, "$this");
            this.Name = "MobilePhaseGradSettingControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradA)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Fild

        /// <summary>
        /// Container for components 
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        #endregion

        #region Component Designer Object

        /// <summary>
        /// Error provider
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;

        /// <summary>
        /// Ok button
        /// </summary>
        /// <remarks>
        /// A specified value is returned for the parameter window and a parameter window is closed. 
        /// </remarks>
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;

        /// <summary>
        /// Cancel button
        /// </summary>
        /// <remarks>
        /// Returns a specified value for the parameter window to close the parameter window. 
        /// </remarks>
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;

        /// <summary>
        /// Ultra Label - MobilePhases
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMobilePhase;

        /// <summary>
        ///  A radio button control
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetGradA;

        /// <summary>
        ///  A radio button control
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetGradB;

        /// <summary>
        ///  A radio button control
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetGradD;

        /// <summary>
        ///  A radio button control
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetGradC;
        #endregion
    }
}
