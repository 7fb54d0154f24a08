/*
 * Edits a sampler's advanced rinse settings: rinsing speed, rinse-port and measuring-line purge
 * volumes, an internal rinse sequence of up to four ports with injection-port rinsing per port,
 * the rinsing start time and sample-loop equilibration. UpdateUI pushes an
 * AdvancedRinseSettingsData into the controls and GetData reads them back, falling back to minimum
 * values for empty editors. The RinseType and InjectionType setters show or hide rows and groups,
 * and UpdatePosition restacks them and resizes the control. ValidateData and ValidateNumeric
 * range-check only the editors that matter for the current rinse type, injection type and check
 * states, reporting through AddErrorEvent. Every edit raises DirtyEvent, and the read-only
 * expected end time is recomputed from the editors plus the dip time, pump method, rinse time and
 * rinse liquid given by the owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using AddErrorInformationEventArgs = Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventArgs;
using Resources = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources;

namespace Calvetix.LCDriver.CBM20A.Autosampler {
    public partial class AdvancedRinseSettingsUI : UserControl {
        /// <summary>
        /// ValidateData range-checks only when this is SIL20A or SIL20AXR; for any other model it
        /// clears every error and reports success.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSamplerType _model = EnumSamplerType.SIL20A ;
        /// <summary>
        /// Direct shows the start-time row, the expected end time and the sample-loop equilibration
        /// group; Loop hides them.
        /// </summary>
        private ConfigData.EnumInjectionType _injectionType;
        /// <summary>
        /// Set by SetReadOnlyMode and read by CheckEditor_ValidateCheckState, which blocks check
        /// toggles because the check editors are not switched to ReadOnly there.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Remembered check states of the R0/R1/R2 injection-port rinse boxes. A box is saved here
        /// when its port leaves the rinse sequence and is restored when the port returns; UpdateUI
        /// loads these from the data.
        /// </summary>
        private bool _checkR_Zero;
        private bool _checkR_One;
        private bool _checkR_Two;
        /// <summary>
        /// The rinse type last applied by SetRinseType; visibility, validation and layout all
        /// branch on it.
        /// </summary>
        private Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType _currentRinseType;
        /// <summary>
        /// Picks the valve-turn time of the rinse-port purge term in CalcExpectedEndTime: R0 uses
        /// the 60 degree constant, R1 the 120, R2 the 180, and any other value adds nothing.
        /// </summary>
        private EnumRinsePortLiquid _currentRinseLiquid = EnumRinsePortLiquid.R1;
        /// <summary>
        /// Dip time, pump method and rinse time come from the owner through the Set methods and
        /// only count for sequence steps whose injection-port rinse box is checked.
        /// </summary>
        private double _currentDipTime;
        private MethodData.EnumRinsePumpMethod _currentPumpMethod;
        private double _currentRinseTime;
        /// <summary>
        /// Positions in the list of digits parsed by SetRinseSequence that feed combos 1 to 4.
        /// </summary>
        private static readonly int RINSE_SEQUENCE_FIRST = 0;  
        private static readonly int RINSE_SEQUENCE_R_SECOND = 1;  
        private static readonly int RINSE_SEQUENCE_R_THIRD = 2;  
        private static readonly int RINSE_SEQUENCE_R_FOURTH = 3;
        /// <summary>
        /// Form redefines the number of errors(C#) because the relationship between the control of the design and code in the form.<br/>
        /// Form defines the start number.<br/>
        /// </summary>
        // ReSharper disable once InconsistentNaming
        internal static readonly int FORM_ERROR_BASE_INDEX = 500;
        /// <summary>
        /// Fixed pixel positions that the InjectionType setter uses; UpdatePosition later works
        /// from control sizes instead.
        /// </summary>
        private static readonly int RINSE_SEQUENCE_PANEL_TOP = 49;   
        private static readonly int INTERNAL_RINSE_PANEL_TOP = 209;   
        private static readonly int SAMPLE_LOOP_EQUILIBRATION_PANEL_TOP = 335;  
        private static readonly int PADDING = 3;  
        private static readonly int PADDING_DOUBLE = PADDING * 2;
        /// <summary>
        /// CalcExpectedEndTime's total is divided by this before display, so the text box shows
        /// minutes.
        /// </summary>
        private static readonly int ONE_MINUTES_SECOND = 60;
        /// <summary>
        /// Minute values outside 0 to 999 show a fixed text; values below 10 get one decimal place.
        /// </summary>
        private static readonly int MIN_EXPCTED_END_TIME = 0;
        private static readonly int MAX_EXPCTED_END_TIME = 999;
        private static readonly int FLOAT_MAX_EXPCTED_END_TIME = 10;
        private static readonly int MARGIN = 4;
        private static readonly int BOTTOM = 10;
        /// <summary>
        /// Speeds below 20 use the low-speed line, others the high-speed line. For example, speed
        /// 10 gives 0.80777*10+1.29656 = 9.37426, and speed 20 gives 0.39781*20+9.49574 = 17.45194.
        /// </summary>
        private static readonly int CHANGE_REAL_RINSING_SPEED = 20;
        private static readonly double COEF_REAL_RINSING_LOW_SPEED  = 0.80777;
        private static readonly double CONST_REAL_RINSING_LOW_SPEED  = 1.29656;
        private static readonly double COEF_REAL_RINSING_HIGH_SPEED = 0.39781;
        private static readonly double CONST_REAL_RINSING_HIGH_SPEED = 9.49574;
        /// <summary>
        /// Below speed 8 the initial push time is computed from the back-rush constants; from 8 up
        /// it is fixed at 1.5.
        /// </summary>
        private static readonly int CHANGE_INIT_PUSH_TIME = 8;
        private static readonly double COEF_INIT_PUSH_TIME = 11.9;
        private static readonly double CONST_INIT_PUSH_TIME = 1.5;
        /// <summary>
        /// For each internal rinse step the conversion volume is 1.14286*speed+60 plus the internal
        /// rinse volume. For example, speed 10 and volume 50 give 71.4286+50 = 121.4286, which is
        /// then scaled by 50/100 to 60.7143.
        /// </summary>
        private static readonly double COEF_CONVERSION_VOLUME = 1.14286;
        private static readonly double CONST_CONVERSION_VOLUME = 60;
        /// <summary>
        /// Doubles each volume in the flow-time terms, and also serves as the minimum round-trip
        /// count in both purge terms.
        /// </summary>
        private static readonly double ROUND_TRIP_COUNT = 2;
        /// <summary>
        /// Valve turn times per round trip: R0 and R1 steps use the 30 degree value, R2 the 60
        /// degree value, and the rinse-port purge picks by rinse liquid.
        /// </summary>
        private static readonly double LPV_TIME_30_DEGREE = 0.0625;
        private static readonly double LPV_TIME_60_DEGREE = 0.125;
        private static readonly double LPV_TIME_120_DEGREE = 0.25;
        private static readonly double LPV_TIME_180_DEGREE = 0.375;
        /// <summary>
        /// Internal volumes under 100 scale the conversion volume down, and every round-trip count
        /// is 2*volume/100, so volume 300 gives 6 trips.
        /// </summary>
        private static readonly double ONE_STROKE_VOLUME = 100.0;
        private static readonly double MIN_VALVE_CHANGING_COUNT = 2;
        /// <summary>
        /// Added once for each sequence step whose port has its injection-port rinse box checked,
        /// together with twice the syringe time.
        /// </summary>
        private static readonly double BASE_TIME_RINSING_INJECTION_TIME = 39.0;
        private static readonly double MIN_VALVE_DIP_COUNT = 2;
        /// <summary>
        /// Fixed times added after each internal step, after the measuring-line purge and after the
        /// rinse-port purge.
        /// </summary>
        private static readonly double CONST_HP_TIME_IN_INTERNAL_RINSE = 7.0;
        private static readonly double CONST_HP_TIME_IN_ML_PURGE = 7.0;
        private static readonly double CONST_HP_TIME_IN_RP_PURGE = 5.0;
        /// <summary>
        /// Initial push time below speed 8 is 1764*6.72585418/1000 = 11.8644 divided by the real
        /// speed. For example, speed 5 gives a real speed of 5.33541 and a push time of about
        /// 2.224.
        /// </summary>
        private static readonly int BACK_RUSH_PULSE = 1764;
        private static readonly double BACK_RUSH_VOLUME = 6.72585418;
        private static readonly double BACK_RUSH_CONST = 1000.0;
        /// <summary>
        /// Transfer object for UpdateUI and GetData; the values are doubles, but the control
        /// truncates speed and volumes to int when it loads and reads them.
        /// </summary>
        public class AdvancedRinseSettingsData {
            public double RinsingSpeed { get; set; }
            public double RinsingPortPurgeVolume { get; set; }
            public double MeasuringLinePurgeVolume { get; set; }
            public MethodData.InternalRinseData InternalRinse { get; set; }
        }
        /// <summary>
        /// The underlying values 0 to 3 matter: SetRinseSequence casts parsed digits straight to
        /// this enum, and GetRinseSequence turns None (3) into a space.
        /// </summary>
        private enum EnumRinseSequence {
            R0,
            R1,
            R2,
            None,
        }
        /// <summary>
        /// Raised by FireDirtyEvent on every value change, check change or combo change.
        /// </summary>
        public event Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;
        /// <summary>
        /// Raised by SetErrorProvider whenever an error is set or cleared, so the listener can
        /// track errors per control.
        /// </summary>
        public event Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;
        /// <summary>
        /// Used as the caption of the warning box in SetRinseType.
        /// </summary>
        internal string ModelName { get; set; }
        /// <summary>
        /// Plain storage; changing the model does not re-run validation by itself.
        /// </summary>
        public Calvetix.LCDriver.CommonData.EnumSamplerType Model
        {
            get
            {
                return this._model;
            }
            set
            {
                this._model = value;
            }
        }
        public ConfigData.EnumInjectionType InjectionType {
            get
            {
                return this._injectionType;
            }
            // The positions set here use fixed constants; UpdatePosition, run from SetRinseType
            // and the start-time combo handler, recomputes them from control sizes and overwrites
            // them.
            set {
                this._injectionType = value;

                // Direct shows the start-time row, the expected end time and the equilibration
                // group, and places the sequence panel below the start-time row.
                if ( this._injectionType == ConfigData.EnumInjectionType.Direct ) {
                    this._ultraLabelRinseStartTime.Visible = true;
                    this._ultraComboStartTime.Visible = true;
                    this._ultraNumericStartTime.Visible = true;
                    this._ultraLabelStartTimeUnit.Visible = true;

                    this._ultraComboStartTime.Visible = true;
                    this._ultraLabelExpectedEndTime.Visible = true;
                    this._ultraTextExpectedEndTime.Visible = true;
                    this._ultraLabelExpectedEndTimeUnit.Visible = true;

                    this._ultraGroupSampleLoopEquilibration.Visible = true;

                    this._ultraLabelExpectedEndTime.Visible = true;
                    this._ultraTextExpectedEndTime.Visible = true;
                    this._ultraLabelExpectedEndTimeUnit.Visible = true;

                    this._ultraPanelRinseSequence.Top = RINSE_SEQUENCE_PANEL_TOP;
                    this._ultraGroupInternalRinseSettings.Height = INTERNAL_RINSE_PANEL_TOP;
                    this._ultraGroupSampleLoopEquilibration.Top = SAMPLE_LOOP_EQUILIBRATION_PANEL_TOP;
                    // The control ends 6 pixels below the equilibration group.
                    this.Height = this._ultraGroupSampleLoopEquilibration.Top + this._ultraGroupSampleLoopEquilibration.Height + PADDING_DOUBLE;

                } else if ( this._injectionType == ConfigData.EnumInjectionType.Loop ) {
                    this._ultraLabelRinseStartTime.Visible = false;
                    this._ultraComboStartTime.Visible = false;
                    this._ultraNumericStartTime.Visible = false;
                    this._ultraLabelStartTimeUnit.Visible = false;

                    this._ultraComboStartTime.Visible = false;
                    this._ultraLabelExpectedEndTime.Visible = false;
                    this._ultraTextExpectedEndTime.Visible = false;
                    this._ultraLabelExpectedEndTimeUnit.Visible = false;

                    this._ultraGroupSampleLoopEquilibration.Visible = false;

                    this._ultraLabelExpectedEndTime.Visible = false;
                    this._ultraTextExpectedEndTime.Visible = false;
                    this._ultraLabelExpectedEndTimeUnit.Visible = false;

                    this._ultraPanelRinseSequence.Top = this._ultraLabelRinseStartTime.Top;
                    this._ultraPanelInternalRinseSettings.Height = this._ultraPanelRinseSequence.Top + this._ultraPanelRinseSequence.Height + PADDING_DOUBLE;
                    this._ultraPanelInternalRinseSettings.Height = INTERNAL_RINSE_PANEL_TOP;

                    this.Height = this._ultraGroupInternalRinseSettings.Top + this._ultraGroupInternalRinseSettings.Height + PADDING_DOUBLE;
                }

                // Runs after either branch, and for any other injection type: the internal rinse
                // group ends 3 pixels below its panel.
                this._ultraGroupInternalRinseSettings.Height = this._ultraPanelInternalRinseSettings.Top + this._ultraPanelInternalRinseSettings.Height + PADDING;
            }
        }
        /// <summary>
        /// Setting the property applies the type with the warning message suppressed.
        /// </summary>
        public Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType RinseType
        {
            get
            {
                return this._currentRinseType;
            }
            set
            {
                SetRinseType( value, false );
            }
        }
        /// <summary>
        /// Set by FireDirtyEvent and cleared at the end of UpdateUI.
        /// </summary>
        public bool IsDirty { get; set; }
        /// <summary>
        /// Optional; when set, it receives the rinse volume and purge volume each time those
        /// editors are left holding a valid value.
        /// </summary>
        public PretreatUI RefPretratUI { get; set; }

        /// <summary>
        /// The combos are filled after InitializeComponent, leaving the start-time combo on
        /// "specify" (true) and all four sequence combos on None.
        /// </summary>
        public AdvancedRinseSettingsUI() {
            this.InitializeComponent();
            this.CreateStartTimeCombo();
            this.CreateRinseSequenceCombo( this._ultraComboRinseSequene1 );
            this.CreateRinseSequenceCombo( this._ultraComboRinseSequene2 );
            this.CreateRinseSequenceCombo( this._ultraComboRinseSequene3 );
            this.CreateRinseSequenceCombo( this._ultraComboRinseSequene4 );
        }

        /// <summary>
        /// The item values are bools (false = after analysis, true = specify start time). Other
        /// code casts Value to bool, so the combo must always hold one of them.
        /// </summary>
        private void CreateStartTimeCombo() {
            this._ultraComboStartTime.Items.Clear();
            this._ultraComboStartTime.Items.Add( false, Properties.Resources.RinsingStartTime_AfterAnalysis );
            this._ultraComboStartTime.Items.Add( true, Properties.Resources.RinsingStartTime_SpecifyStartTime );
            this._ultraComboStartTime.Value = true;
        }

        /// <summary>
        /// Each sequence combo offers None, R0, R1 and R2, keyed by EnumRinseSequence, and starts
        /// on None.
        /// </summary>
        private void CreateRinseSequenceCombo( UltraComboEditor ultraComboRinseSequene ) {
            ultraComboRinseSequene.Items.Clear();
            ultraComboRinseSequene.Items.Add( EnumRinseSequence.None, Properties.Resources.RinsePortLiquid_None );
            ultraComboRinseSequene.Items.Add( EnumRinseSequence.R0, Properties.Resources.RinsePortLiquid_R0 );
            ultraComboRinseSequene.Items.Add( EnumRinseSequence.R1, Properties.Resources.RinsePortLiquid_R1 );
            ultraComboRinseSequene.Items.Add( EnumRinseSequence.R2, Properties.Resources.RinsePortLiquid_R2 );
            ultraComboRinseSequene.Value = EnumRinseSequence.None;
        }

        /// <summary>
        /// Loads a data object into every control, then refreshes the caption, the end time and the
        /// dirty flag. data.InternalRinse must be non-null.
        /// </summary>
        public void UpdateUI( AdvancedRinseSettingsData data ) {
            // Any combo changed here raises RinseSequence_ValueChanged, which disables all port
            // boxes and saves their old states into the _checkR fields.
            this._ultraComboRinseSequene1.Value = EnumRinseSequence.None;
            this._ultraComboRinseSequene2.Value = EnumRinseSequence.None;
            this._ultraComboRinseSequene3.Value = EnumRinseSequence.None;
            this._ultraComboRinseSequene4.Value = EnumRinseSequence.None;

            // This must run after the combo resets: it overwrites the states saved there, so that
            // SetRinseSequence re-enables the used ports with the loaded states.
            this._checkR_Zero = data.InternalRinse.InjectionPortRinsingR_Zero;
            this._checkR_One = data.InternalRinse.InjectionPortRinsingR_One;
            this._checkR_Two = data.InternalRinse.InjectionPortRinsingR_Two;

            // Cast to int truncates, so 12.7 loads as 12.
            this._ultraNumericRinsingSpeed.Value = (int) data.RinsingSpeed;
            this._ultraNumericRinseVolume.Value = (int) data.RinsingPortPurgeVolume;
            this._ultraNumericPurgeVolume.Value = (int) data.MeasuringLinePurgeVolume;
            // A changed value raises _ultraComboStartTime_ValueChanged, which enables the
            // start-time editor, toggles the equilibration start row and relays out.
            this._ultraComboStartTime.Value = data.InternalRinse.SpecifyRinsingStartTime;
            // Set here explicitly because the combo handler does not run when the value is
            // unchanged.
            this.UpdateEquilibrationHoldTimeCaption();

            this.UpdateTimeValue( this._ultraNumericStartTime, data.InternalRinse.RinsingStartTime );
            this.SetRinseSequence( data.InternalRinse.RinsingSequence );
            this._ultraNumericInternalRinseVolume.Value = data.InternalRinse.RinseVolume;

            this._ultraCheckSampleLoopEquilibration.Checked = data.InternalRinse.DoSampleEquilibration;
            this.UpdateTimeValue( this._ultraNumericEquilibrationStartTime, data.InternalRinse.EquilibrationStartTime );
            this.UpdateTimeValue( this._ultraNumericEquilibrationHoldTime, data.InternalRinse.EquilibrationHoldTime );

            // Recomputed once all inputs are loaded. IsDirty is cleared last because the value
            // changes above have already raised FireDirtyEvent.
            this.UpdateExpectedTime();
            this.IsDirty = false;
        }

        /// <summary>
        /// Picks the editor mask and the digits handed to MathRound by magnitude. For example,
        /// 3.456 takes "nnnn.nn" with 2 digits, 45.67 takes "nnnn.n" with 1, and 456.7 takes "nnnn"
        /// with 0. Values of 1000 or more keep the previous mask and are assigned unchanged.
        /// </summary>
        private void UpdateTimeValue( CalvetixNumericEditor ultraNumeric, double value ) {
            if ( value < 10.0 ) {
                ultraNumeric.MaskInput = "nnnn.nn";
                CalvetixNumericEditor.MathRound( ref value, 2 );
            }
            else if ( value < 100.0 ) {
                ultraNumeric.MaskInput = "nnnn.n";
                CalvetixNumericEditor.MathRound( ref value, 1 );
            }
            else if ( value < 1000 ) {
                ultraNumeric.MaskInput = "nnnn";
                CalvetixNumericEditor.MathRound( ref value, 0 );
            }
            ultraNumeric.Value = value;
        }

        /// <summary>
        /// Builds a new data object from the controls. Each unboxing cast of an empty editor's null
        /// Value throws NullReferenceException, which is caught to store the matching minimum
        /// instead.
        /// </summary>
        public void GetData( out AdvancedRinseSettingsData data ) {
            data = new AdvancedRinseSettingsData();
            data.InternalRinse = new MethodData.InternalRinseData();

            try {
                data.RinsingSpeed = (int) this._ultraNumericRinsingSpeed.Value;
            }
            catch ( NullReferenceException ) {
                data.RinsingSpeed = MethodData.MIN_RINSING_SPEED;
            }
            try {
                data.RinsingPortPurgeVolume = (int) this._ultraNumericRinseVolume.Value;
            }
            catch ( NullReferenceException ) {
                data.RinsingPortPurgeVolume = MethodData.MIN_RINSE_VOLUME;
            }
            try {
                data.MeasuringLinePurgeVolume = (int) this._ultraNumericPurgeVolume.Value;
            }
            catch ( NullReferenceException ) {
                data.MeasuringLinePurgeVolume = MethodData.MIN_RINSE_VOLUME;
            }

            try {
                data.InternalRinse.SpecifyRinsingStartTime = (bool) this._ultraComboStartTime.Value;
            }
            catch ( NullReferenceException ) {
                data.InternalRinse.SpecifyRinsingStartTime = false;
            }
            try {
                data.InternalRinse.RinsingStartTime = (double) this._ultraNumericStartTime.Value;
            }
            catch ( NullReferenceException ) {
                data.InternalRinse.RinsingStartTime = MethodData.MIN_RINSING_START_TIME;
            }
            // Converts the four combo values back into the sequence string.
            data.InternalRinse.RinsingSequence = GetRinseSequence();
            try {
                data.InternalRinse.RinseVolume = (int) this._ultraNumericInternalRinseVolume.Value;
            }
            catch ( NullReferenceException ) {
                data.InternalRinse.RinseVolume = MethodData.MIN_RINSE_VOLUME;
            }

            // Boxes for ports missing from the sequence are disabled and unchecked by
            // CheckRinseSequencePort, so those ports come out false here.
            data.InternalRinse.InjectionPortRinsingR_Zero = this._ultraCheckR0.Checked;
            data.InternalRinse.InjectionPortRinsingR_One = this._ultraCheckR1.Checked;
            data.InternalRinse.InjectionPortRinsingR_Two = this._ultraCheckR2.Checked;

            data.InternalRinse.DoSampleEquilibration = this._ultraCheckSampleLoopEquilibration.Checked;
            try {
                data.InternalRinse.EquilibrationStartTime = (double) this._ultraNumericEquilibrationStartTime.Value;
            }
            catch ( NullReferenceException ) {
                data.InternalRinse.EquilibrationStartTime = MethodData.MIN_RINSING_START_TIME;
            }
            try {
                data.InternalRinse.EquilibrationHoldTime = (double) this._ultraNumericEquilibrationHoldTime.Value;
            }
            catch ( NullReferenceException ) {
                data.InternalRinse.EquilibrationHoldTime = MethodData.MIN_RINSING_START_TIME;
            }
        }

        /// <summary>
        /// Runs all seven checks without stopping early, so every editor has its error shown or
        /// cleared even after one fails.
        /// </summary>
        public bool ValidateData() {
            if ( this._model != EnumSamplerType.SIL20A && this._model != EnumSamplerType.SIL20AXR ) {
                this.SetErrorProvider( this._ultraNumericRinsingSpeed, "" );
                this.SetErrorProvider( this._ultraNumericRinseVolume, "" );
                this.SetErrorProvider( this._ultraNumericPurgeVolume, "" );
                this.SetErrorProvider( this._ultraNumericStartTime, "" );
                this.SetErrorProvider( this._ultraNumericInternalRinseVolume, "" );
                this.SetErrorProvider( this._ultraNumericEquilibrationStartTime, "" );
                this.SetErrorProvider( this._ultraNumericEquilibrationHoldTime, "" );
                return true;
            }

            var result = true;

            if ( !this.ValidateNumeric( this._ultraNumericRinsingSpeed, MethodData.MIN_RINSING_SPEED, MethodData.MAX_RINSING_SPEED ) ) {
                result = false;
            }
            if ( !this.ValidateNumeric( this._ultraNumericRinseVolume, MethodData.MIN_RINSE_VOLUME, MethodData.MAX_RINSE_VOLUME ) ) {
                result = false;
            }
            if ( !this.ValidateNumeric( this._ultraNumericPurgeVolume, MethodData.MIN_RINSE_VOLUME, MethodData.MAX_RINSE_VOLUME ) ) {
                result = false;
            }
            if ( !this.ValidateNumeric( this._ultraNumericStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME ) ) {
                result = false;
            }
            // The internal rinse volume limits are cast to int, which selects the integer
            // overload.
            if ( !this.ValidateNumeric( this._ultraNumericInternalRinseVolume,
                               (int) MethodData.MIN_InternalRinseVolume, (int) MethodData.MAX_InternalRinseVolume ) ) {
                result = false;
            }
            if ( !this.ValidateNumeric( this._ultraNumericEquilibrationStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME ) ) {
                result = false;
            }
            if ( !this.ValidateNumeric( this._ultraNumericEquilibrationHoldTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME ) ) {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Only editors and combos get ReadOnly; check boxes rely on _isReadOnly in
        /// CheckEditor_ValidateCheckState.
        /// </summary>
        internal void SetReadOnlyMode( bool readOnly ) {
            this._isReadOnly = readOnly;
            this._ultraNumericRinsingSpeed.ReadOnly = readOnly;
            this._ultraNumericRinseVolume.ReadOnly = readOnly;
            this._ultraNumericPurgeVolume.ReadOnly = readOnly;
            this._ultraComboStartTime.ReadOnly = readOnly;
            this._ultraNumericStartTime.ReadOnly = readOnly;
            this._ultraComboRinseSequene1.ReadOnly = readOnly;
            this._ultraComboRinseSequene2.ReadOnly = readOnly;
            this._ultraComboRinseSequene3.ReadOnly = readOnly;
            this._ultraComboRinseSequene4.ReadOnly = readOnly;
            this._ultraNumericInternalRinseVolume.ReadOnly = readOnly;
            this._ultraNumericEquilibrationStartTime.ReadOnly = readOnly;
            this._ultraNumericEquilibrationHoldTime.ReadOnly = readOnly;
        }

        /// <summary>
        /// Applies a rinse type. Moving into or out of InternalExternal resets the purge volume,
        /// with an optional warning. It then sets row visibility, and for any type other than
        /// InternalExternal puts all internal rinse and equilibration values back to their initial
        /// values. Finally it stores the type, relays out, revalidates and recomputes the end time.
        /// </summary>
        internal void SetRinseType( Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType rinseType, bool isShowMessage ) {
            // Leaving InternalExternal restores the normal measuring-line purge default.
            if ( this._currentRinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.InternalExternal && rinseType != Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.InternalExternal ) {
                if (isShowMessage) {
                    MessageBox.Show( Properties.Resources.RinseSettings_ChangeRinseType, this.ModelName,
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning );
                }

                this._ultraNumericPurgeVolume.Value = MethodData.INIT_MEASURING_LINE_PURGE_VOLUME;
            }
            else if ( this._currentRinseType != Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.InternalExternal && rinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.InternalExternal ) {
                if (isShowMessage)
                {
                    MessageBox.Show( Properties.Resources.RinseSettings_ChangeRinseType, this.ModelName,
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning );
                }

                this._ultraNumericPurgeVolume.Value = MethodData.INIT_MEASURING_LINE_PURGE_VOLUME_INTERNAL_EXTERNAL;
            }

            // InternalExternal shows all three rows and the internal rinse group. The
            // equilibration group and end time are shown only for Direct, so for Loop they stay
            // hidden as the InjectionType setter left them.
            if ( rinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.InternalExternal ) {
                this._ultraLabelRinsingSpeed.Visible = true;
                this._ultraNumericRinsingSpeed.Visible = true;
                this._ultraLabelRinsingSpeedUnit.Visible = true;

                this._ultraLabelRinseVolume.Visible = true;
                this._ultraNumericRinseVolume.Visible = true;
                this._ultraLabelRinseVolumeUnit.Visible = true;

                this._ultraLabelPurgeVolume.Visible = true;
                this._ultraNumericPurgeVolume.Visible = true;
                this._ultraLabelPurgeVolumeUnit.Visible = true;

                this._ultraGroupInternalRinseSettings.Visible = true;
                if ( this._injectionType == ConfigData.EnumInjectionType.Direct ) {
                    this._ultraGroupSampleLoopEquilibration.Visible = true;
                    this._ultraLabelExpectedEndTime.Visible = true;
                    this._ultraTextExpectedEndTime.Visible = true;
                    this._ultraLabelExpectedEndTimeUnit.Visible = true;
                }
            }
            else {
                // Off hides the speed row and resets the speed; every other type shows it.
                if ( rinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.Off ) {
                    this._ultraLabelRinsingSpeed.Visible = false;
                    this._ultraNumericRinsingSpeed.Visible = false;
                    this._ultraLabelRinsingSpeedUnit.Visible = false;
                }
                else {
                    this._ultraLabelRinsingSpeed.Visible = true;
                    this._ultraNumericRinsingSpeed.Visible = true;
                    this._ultraLabelRinsingSpeedUnit.Visible = true;
                }

                if ( rinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.Off ) {
                    this._ultraNumericRinsingSpeed.Value = MethodData.INIT_RINSING_SPEED;
                }

                // ExternalOnly keeps the rinse-port volume row; other non-InternalExternal types
                // hide it and reset its value.
                if ( rinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.ExternalOnly ) {
                    this._ultraLabelRinseVolume.Visible = true;
                    this._ultraNumericRinseVolume.Visible = true;
                    this._ultraLabelRinseVolumeUnit.Visible = true;
                }
                else {
                    this._ultraLabelRinseVolume.Visible = false;
                    this._ultraNumericRinseVolume.Visible = false;
                    this._ultraLabelRinseVolumeUnit.Visible = false;

                    this._ultraNumericRinseVolume.Value = MethodData.INIT_RINSE_VOLUME;
                }

                // The purge row is visible for every type except Off, which also resets its value.
                if ( rinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.Off ) {
                    this._ultraLabelPurgeVolume.Visible = false;
                    this._ultraNumericPurgeVolume.Visible = false;
                    this._ultraLabelPurgeVolumeUnit.Visible = false;
                }
                else {
                    this._ultraLabelPurgeVolume.Visible = true;
                    this._ultraNumericPurgeVolume.Visible = true;
                    this._ultraLabelPurgeVolumeUnit.Visible = true;
                }

                if ( rinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.Off ) {
                    this._ultraNumericPurgeVolume.Value = MethodData.INIT_RINSE_VOLUME;
                }

                // For every type other than InternalExternal, the internal rinse and equilibration
                // groups are hidden and their values are reset below.
                this._ultraGroupInternalRinseSettings.Visible = false;

                this._ultraGroupSampleLoopEquilibration.Visible = false;
                this._ultraLabelExpectedEndTime.Visible = false;
                this._ultraTextExpectedEndTime.Visible = false;
                this._ultraLabelExpectedEndTimeUnit.Visible = false;

                // The combo handler this may raise runs UpdatePosition with the previous type
                // still stored; the UpdatePosition call at the end lays out again with the new
                // type.
                this._ultraComboStartTime.Value = false;
                this._ultraNumericStartTime.Value = MethodData.INIT_RINSING_START_TIME;
                this._ultraCheckR0.Checked = true;
                this._ultraCheckR0.Checked = false;
                this._ultraCheckR0.Checked = false;

                // The initial sequence string is parsed into the four combos just like loaded
                // data.
                this.SetRinseSequence( MethodData.INIT_INTERNAL_RINSE_SEQUENCE );
                this._ultraNumericInternalRinseVolume.Value = (int) MethodData.INIT_InternalRinseVolume;
                this._ultraCheckSampleLoopEquilibration.Checked = MethodData.INIT_RINSING_SAMPLE_EQUILIBRATION;
                this._ultraNumericEquilibrationStartTime.Value = MethodData.INIT_EquilibrationStartTime;
                this._ultraNumericEquilibrationHoldTime.Value = MethodData.INIT_EquilibrationHoldTime;
            }

            // Stored only after the comparisons above, which need the previous type;
            // UpdatePosition and ValidateData then read the new one.
            this._currentRinseType = rinseType;
            this.UpdatePosition();
            this.ValidateData();
            this.UpdateExpectedTime();
        }

        /// <summary>
        /// Off collapses the control to zero height. Otherwise the rows are stacked one editor
        /// height plus 4 apart. For example, a 21-pixel speed editor at top 10 puts the rinse
        /// volume at 35 and the purge at 60, giving a panel height of 60+21+5 = 86.
        /// </summary>
        private void UpdatePosition() {
            if ( this._currentRinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.Off ) {
                this.Height = 0;
                return;
            }

            var spaceY = this._ultraNumericRinsingSpeed.Height + MARGIN;
            // Only ExternalOnly and InternalExternal show the rinse volume row, so the other types
            // put the purge row directly under the speed row.
            if ( this._currentRinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.ExternalOnly || this._currentRinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.InternalExternal ) {
                this._ultraNumericRinseVolume.Top = this._ultraNumericRinsingSpeed.Top + spaceY;
                this._ultraLabelRinseVolume.Top = this._ultraLabelRinsingSpeed.Top + spaceY;
                this._ultraLabelRinseVolumeUnit.Top = this._ultraLabelRinseVolume.Top;

                this._ultraNumericPurgeVolume.Top = this._ultraNumericRinseVolume.Top + spaceY;
                this._ultraLabelPurgeVolume.Top = this._ultraLabelRinseVolume.Top + spaceY;
                this._ultraLabelPurgeVolumeUnit.Top = this._ultraLabelPurgeVolume.Top;
            }
            else {
                this._ultraNumericPurgeVolume.Top = this._ultraNumericRinsingSpeed.Top + spaceY;
                this._ultraLabelPurgeVolume.Top = this._ultraLabelRinsingSpeed.Top + spaceY;
                this._ultraLabelPurgeVolumeUnit.Top = this._ultraLabelPurgeVolume.Top;
            }

            this._ultraPanelRinseSettings.Height = this._ultraNumericPurgeVolume.Top + this._ultraNumericPurgeVolume.Height + BOTTOM / 2;
            this._ultraGroupRinseSettings.Height = this._ultraPanelRinseSettings.Top + this._ultraPanelRinseSettings.Height + BOTTOM / 2;

            this._ultraGroupInternalRinseSettings.Top = this._ultraGroupRinseSettings.Top + this._ultraGroupRinseSettings.Height + MARGIN;

            // Only InternalExternal shows the lower groups; any other type ends the control 10
            // pixels below the rinse settings group.
            if ( this._currentRinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.InternalExternal ) {
                // For Loop the sequence panel takes the hidden start-time row's place, and the
                // panel ends 10 pixels below it.
                if ( this.InjectionType == ConfigData.EnumInjectionType.Loop ) {
                    this._ultraPanelRinseSequence.Top = this._ultraLabelRinseStartTime.Top;
                    this._ultraPanelInternalRinseSettings.Height = this._ultraPanelRinseSequence.Top + this._ultraPanelRinseSequence.Height + BOTTOM;
                }
                else {
                    // For any non-Loop type the expected end time row goes 4 pixels below the
                    // sequence panel.
                    this._ultraTextExpectedEndTime.Top = this._ultraPanelRinseSequence.Top + this._ultraPanelRinseSequence.Height + MARGIN;
                    this._ultraLabelExpectedEndTime.Top = this._ultraTextExpectedEndTime.Top;
                    this._ultraLabelExpectedEndTimeUnit.Top = this._ultraLabelExpectedEndTime.Top;
                    this._ultraPanelInternalRinseSettings.Height = this._ultraTextExpectedEndTime.Top + this._ultraTextExpectedEndTime.Height + BOTTOM;
                }
                this._ultraGroupInternalRinseSettings.Height = this._ultraPanelInternalRinseSettings.Top + this._ultraPanelInternalRinseSettings.Height + BOTTOM;

                if (this._injectionType == ConfigData.EnumInjectionType.Direct ) {
                    this._ultraGroupSampleLoopEquilibration.Top = this._ultraGroupInternalRinseSettings.Top + this._ultraGroupInternalRinseSettings.Height + MARGIN;

                    // With "after analysis" the equilibration start row is hidden by the combo
                    // handler, so the hold-time row moves up into its place; otherwise it sits one
                    // row lower. The combo value must be a bool.
                    if ( (bool)this._ultraComboStartTime.Value == false ) {
                        this._ultraNumericEquilibrationHoldTime.Top = this._ultraNumericEquilibrationStartTime.Top;
                        this._ultraLabelEquilibrationHoldTime.Top = this._ultraLabelEquilibrationStartTime.Top;
                        this._ultraLabelEquilibrationHoldTimeUnit.Top = this._ultraLabelEquilibrationStartTimeUnit.Top;
                    }
                    else {
                        this._ultraNumericEquilibrationHoldTime.Top = this._ultraNumericEquilibrationStartTime.Top + this._ultraNumericEquilibrationStartTime.Height + MARGIN;
                        var diffY = this._ultraNumericEquilibrationHoldTime.Top - this._ultraNumericEquilibrationStartTime.Top;
                        this._ultraLabelEquilibrationHoldTime.Top = this._ultraLabelEquilibrationStartTime.Top + diffY;
                        this._ultraLabelEquilibrationHoldTimeUnit.Top = this._ultraLabelEquilibrationStartTimeUnit.Top + diffY;
                    }

                    // The panel ends 5 pixels below the hold-time unit label, and the whole
                    // control 10 below the equilibration group.
                    this._ultraPanelSampleLoopEquilibration.Height = this._ultraLabelEquilibrationHoldTimeUnit.Top + this._ultraLabelEquilibrationHoldTimeUnit.Height + BOTTOM / 2;
                    this._ultraGroupSampleLoopEquilibration.Height = this._ultraPanelSampleLoopEquilibration.Top + this._ultraPanelSampleLoopEquilibration.Height + BOTTOM / 2;

                    this.Height = this._ultraGroupSampleLoopEquilibration.Top + this._ultraGroupSampleLoopEquilibration.Height + BOTTOM;
                }
                else {
                    this.Height = this._ultraGroupInternalRinseSettings.Top + this._ultraGroupInternalRinseSettings.Height + BOTTOM;
                }
            }
            else {
                this.Height = this._ultraGroupRinseSettings.Top + this._ultraGroupRinseSettings.Height + BOTTOM;
            }
        }

        /// <summary>
        /// Each Set method stores an owner-supplied input and recomputes the end time at once.
        /// </summary>
        internal void SetDipTime( double dipTime ) {
            this._currentDipTime = dipTime;
            this.UpdateExpectedTime();
        }

        internal void SetRinsePumpMethod( MethodData.EnumRinsePumpMethod pumpMethod ) {
            this._currentPumpMethod = pumpMethod;
            this.UpdateExpectedTime();
        }

        internal void SetRinseTime( double rinseTime ) {
            this._currentRinseTime = rinseTime;
            this.UpdateExpectedTime();
        }

        internal void SetRinseLiquid( EnumRinsePortLiquid rinseLiquid ) {
            this._currentRinseLiquid = rinseLiquid;
            this.UpdateExpectedTime();
        }

        #region Rinse Sequence

        /// <summary>
        /// Maps each digit of the text to a combo in order, with a space meaning None (3). For
        /// example, "01 2" becomes "0132", giving R0, R1, None, R2. Null or empty text becomes "3",
        /// so every combo is None. Non-digit characters are skipped, and digits after the fourth
        /// are ignored.
        /// </summary>
        private void SetRinseSequence( string rinsingSequenceText ) {
            if ( string.IsNullOrEmpty( rinsingSequenceText ) ) {
                rinsingSequenceText = " ";
            }

            rinsingSequenceText = rinsingSequenceText.Replace( " ", 3.ToString() );
            var rinseSequences = new List<int>();

            int number = 0;
            foreach ( char c in rinsingSequenceText ) {
                if ( int.TryParse( c.ToString(), out number ) ) {
                    rinseSequences.Add( number );
                }
            }

            // A combo with no digit left for it falls back to None.
            if ( RINSE_SEQUENCE_FIRST < rinseSequences.Count ) {
                this._ultraComboRinseSequene1.Value = (EnumRinseSequence) rinseSequences[RINSE_SEQUENCE_FIRST];
            }
            else {
                this._ultraComboRinseSequene1.Value = EnumRinseSequence.None;
            }

            if ( RINSE_SEQUENCE_R_SECOND < rinseSequences.Count ) {
                this._ultraComboRinseSequene2.Value = (EnumRinseSequence) rinseSequences[RINSE_SEQUENCE_R_SECOND];
            }
            else {
                this._ultraComboRinseSequene2.Value = EnumRinseSequence.None;
            }

            if ( RINSE_SEQUENCE_R_THIRD < rinseSequences.Count ) {
                this._ultraComboRinseSequene3.Value = (EnumRinseSequence) rinseSequences[RINSE_SEQUENCE_R_THIRD];
            }
            else {
                this._ultraComboRinseSequene3.Value = EnumRinseSequence.None;
            }

            if ( RINSE_SEQUENCE_R_FOURTH < rinseSequences.Count ) {
                this._ultraComboRinseSequene4.Value = (EnumRinseSequence) rinseSequences[RINSE_SEQUENCE_R_FOURTH];
            }
            else {
                this._ultraComboRinseSequene4.Value = EnumRinseSequence.None;
            }
        }

        /// <summary>
        /// The reverse of SetRinseSequence. The four enum values are written as 0 to 3 into the
        /// resource format, and every '3' in the formatted result, including any in the format text
        /// itself, becomes a space. For example, R0, R1, None, None gives 0, 1, space, space.
        /// </summary>
        private string GetRinseSequence() {
            var rinseSequence1 = (int) this._ultraComboRinseSequene1.Value;
            var rinseSequence2 = (int) this._ultraComboRinseSequene2.Value;
            var rinseSequence3 = (int) this._ultraComboRinseSequene3.Value;
            var rinseSequence4 = (int) this._ultraComboRinseSequene4.Value;

            return string.Format( Properties.Resources.RinseSettings_RinseSequence, rinseSequence1, rinseSequence2, rinseSequence3, rinseSequence4 ).Replace( 3.ToString(), " " );
        }

        #endregion

        #region Validation

        /// <summary>
        /// Integer-range check for speed and volume editors. When the whole control is disabled, or
        /// the editor is not relevant, the error is cleared and true is returned. Otherwise the
        /// editor's own ValidateValue decides, and its ErrorText is passed on through
        /// SetErrorProvider.
        /// </summary>
        private bool ValidateNumeric( CalvetixNumericEditor ultraNumericEditor, int min, int max ) {
            if ( !this.Enabled ) {
                this.SetErrorProvider( ultraNumericEditor, string.Empty );
                return true;
            }

            if ( !this.NeedValidateControl( ultraNumericEditor ) ) {
                this.SetErrorProvider( ultraNumericEditor, string.Empty );
                return true;
            }

            var result = ultraNumericEditor.ValidateValue( min, max );
            this.SetErrorProvider( ultraNumericEditor, ultraNumericEditor.ErrorText );

            return result;
        }

        /// <summary>
        /// The same flow with double limits, used by the three time editors.
        /// </summary>
        private bool ValidateNumeric( CalvetixNumericEditor ultraNumericEditor, double min, double max ) {
            if ( !this.Enabled ) {
                this.SetErrorProvider( ultraNumericEditor, string.Empty );
                return true;
            }

            if ( !this.NeedValidateControl( ultraNumericEditor ) ) {
                this.SetErrorProvider( ultraNumericEditor, string.Empty );
                return true;
            }

            var result = ultraNumericEditor.ValidateValue( min, max );
            this.SetErrorProvider( ultraNumericEditor, ultraNumericEditor.ErrorText );

            return result;
        }

        /// <summary>
        /// Decides which editors count for the current settings. Off needs none. Speed and purge
        /// always count. Rinse volume counts only outside InternalExternal, and internal volume
        /// only in it. The start time needs Direct, InternalExternal and "specify start time";
        /// equilibration start also needs the equilibration box; hold time needs Direct,
        /// InternalExternal and the box. Any other editor returns false.
        /// </summary>
        private bool NeedValidateControl( CalvetixNumericEditor editor ) {
            if ( this._currentRinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.Off ) {
                return false;
            }

            var result = false;
            if ( editor == this._ultraNumericRinsingSpeed ) {
                result = true;
            }
            else if ( editor == this._ultraNumericRinseVolume ) {
                if ( this._currentRinseType != Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.InternalExternal ) {
                    result = true;
                }
            }
            else if ( editor == this._ultraNumericPurgeVolume ) {
                result = true;
            }
            else if ( editor == this._ultraNumericStartTime ) {
                if ( this._injectionType == ConfigData.EnumInjectionType.Direct && this._currentRinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.InternalExternal && (bool) this._ultraComboStartTime.Value ) {
                    result = true;
                }
            }
            else if ( editor == this._ultraNumericInternalRinseVolume ) {
                if ( this._currentRinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.InternalExternal ) {
                    result = true;
                }
            }
            else if ( editor == this._ultraNumericEquilibrationStartTime ) {
                if ( this._injectionType == ConfigData.EnumInjectionType.Direct && this._currentRinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.InternalExternal && (bool) this._ultraComboStartTime.Value && this._ultraCheckSampleLoopEquilibration.Checked ) {
                    result = true;
                }
            }
            else if ( editor == this._ultraNumericEquilibrationHoldTime ) {
                if ( this._injectionType == ConfigData.EnumInjectionType.Direct && this._currentRinseType == Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.InternalExternal && this._ultraCheckSampleLoopEquilibration.Checked ) {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// For each port: if it is in the sequence and its box is disabled, the box is enabled and
        /// its saved state restored; if it is in the sequence and already enabled, nothing changes.
        /// If it is not in the sequence, an enabled box has its state saved, then is disabled and
        /// unchecked, and a disabled box is kept unchecked.
        /// </summary>
        private void CheckRinseSequencePort( EnumRinseSequence[] rinseSequence ) {
            if ( rinseSequence.Contains( EnumRinseSequence.R0 ) ) {
                if ( !this._ultraCheckR0.Enabled ) {
                    this._ultraCheckR0.Enabled = true;
                    this._ultraCheckR0.Checked = this._checkR_Zero;
                }
            }
            else if ( this._ultraCheckR0.Enabled ) {
                this._ultraCheckR0.Enabled = false;
                this._checkR_Zero = this._ultraCheckR0.Checked;
                this._ultraCheckR0.Checked = false;
            }
            else {
                this._ultraCheckR0.Checked = false;
            }

            if ( rinseSequence.Contains( EnumRinseSequence.R1 ) ) {
                if ( !this._ultraCheckR1.Enabled ) {
                    this._ultraCheckR1.Enabled = true;
                    this._ultraCheckR1.Checked = this._checkR_One;
                }
            }
            else if ( this._ultraCheckR1.Enabled ) {
                this._ultraCheckR1.Enabled = false;
                this._checkR_One = this._ultraCheckR1.Checked;
                this._ultraCheckR1.Checked = false;
            }
            else {
                this._ultraCheckR1.Checked = false;
            }

            if ( rinseSequence.Contains( EnumRinseSequence.R2 ) ) {
                if ( !this._ultraCheckR2.Enabled ) {
                    this._ultraCheckR2.Enabled = true;
                    this._ultraCheckR2.Checked = this._checkR_Two;
                }
            }
            else if ( this._ultraCheckR2.Enabled ) {
                this._ultraCheckR2.Enabled = false;
                this._checkR_Two = this._ultraCheckR2.Checked;
                this._ultraCheckR2.Checked = false;
            }
            else {
                this._ultraCheckR2.Checked = false;
            }
        }

        /// <summary>
        /// Marks the control dirty before notifying, so listeners see IsDirty true.
        /// </summary>
        private void FireDirtyEvent() {
            this.IsDirty = true;

            if ( this.DirtyEvent != null ) {
                this.DirtyEvent();
            }
        }
  
        /// <summary>
        /// Numeric editors show the message through their own ErrorText, other controls through the
        /// ErrorProvider. Listeners get an ID of TabIndex plus 500, so TabIndex 3 reports 503; an
        /// empty message means the error is cleared.
        /// </summary>
        private void SetErrorProvider( Control sender, string message ) {
            if ( sender is CalvetixNumericEditor ) {
                var item = (CalvetixNumericEditor) sender;
                item.ErrorText = message;
            }
            else {
                this._errorProvider.SetError( sender, message );
            }

            if ( this.AddErrorEvent != null ) {
                var errorEventArgs = new AddErrorInformationEventArgs( this );
                errorEventArgs.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                errorEventArgs.Message = message;
                this.AddErrorEvent( sender, errorEventArgs );
            }
        }

        #endregion

        #region ExpectedEndTime

        /// <summary>
        /// Turns the computed total into minutes. The -1 error sentinel becomes a small negative
        /// number and, like anything above 999, shows the fixed text. For example, 300 gives 5.0,
        /// shown as "5.0", and 900 gives 15, shown as "15".
        /// </summary>
        private void UpdateExpectedTime() {
            var minutesTime = this.CalcExpectedEndTime() / ONE_MINUTES_SECOND;
            if ( minutesTime < MIN_EXPCTED_END_TIME || MAX_EXPCTED_END_TIME < minutesTime ) {
                this._ultraTextExpectedEndTime.Text = "Can not calculate";
                return;
            }

            if ( minutesTime < FLOAT_MAX_EXPCTED_END_TIME ) {
                this._ultraTextExpectedEndTime.Text = $"{minutesTime:f1}";
                return;
            }

            if ( minutesTime <= MAX_EXPCTED_END_TIME ) {
                this._ultraTextExpectedEndTime.Text = $"{minutesTime:f0}";
            }
        }

        /// <summary>
        /// Adds up three phases: each internal sequence step, the measuring-line purge and the
        /// rinse-port purge. It returns -1 when any of the four speed or volume editors shows an
        /// error or is empty.
        /// </summary>
        private double CalcExpectedEndTime() {
            if ( !string.IsNullOrEmpty( this._ultraNumericRinsingSpeed.ErrorText ) ||
                 !string.IsNullOrEmpty( this._ultraNumericRinseVolume.ErrorText ) ||
                 !string.IsNullOrEmpty( this._ultraNumericPurgeVolume.ErrorText ) ||
                 !string.IsNullOrEmpty( this._ultraNumericInternalRinseVolume.ErrorText )
            ) {
                return MIN_EXPCTED_END_TIME - 1;
            }

            int value;
            int valueVolume;
            int valuePurgeVolume;
            double valueInternalRinseVolume;

            // Unboxing an empty editor's null Value throws here, and the error sentinel is
            // returned instead.
            try {
                value = (int) this._ultraNumericRinsingSpeed.Value;
                valueVolume = (int) this._ultraNumericRinseVolume.Value;
                valuePurgeVolume = (int) this._ultraNumericPurgeVolume.Value;
                valueInternalRinseVolume = (int) this._ultraNumericInternalRinseVolume.Value;
            }
            catch ( NullReferenceException ) {
                return MIN_EXPCTED_END_TIME - 1;
            }

            // Only non-None combos become steps, so the step count is 0 to 4 whatever their
            // positions.
            var rinseSequences = new List<EnumRinseSequence>();
            if ( (EnumRinseSequence) this._ultraComboRinseSequene1.Value != EnumRinseSequence.None ) {
                rinseSequences.Add( (EnumRinseSequence) this._ultraComboRinseSequene1.Value );
            }
            if ( (EnumRinseSequence) this._ultraComboRinseSequene2.Value != EnumRinseSequence.None ) {
                rinseSequences.Add( (EnumRinseSequence) this._ultraComboRinseSequene2.Value );
            }
            if ( (EnumRinseSequence) this._ultraComboRinseSequene3.Value != EnumRinseSequence.None ) {
                rinseSequences.Add( (EnumRinseSequence) this._ultraComboRinseSequene3.Value );
            }
            if ( (EnumRinseSequence) this._ultraComboRinseSequene4.Value != EnumRinseSequence.None ) {
                rinseSequences.Add( (EnumRinseSequence) this._ultraComboRinseSequene4.Value );
            }

            var calcRinsingSpeed = 0.0;
            var adjustTime = 0.0;
            var timeRevolveLpv = 0.0;
            var timeRevolveSyringe = 0.0;
            var roundTrips = 0.0;
            var initPushTime = 0.0;

            if ( value < CHANGE_REAL_RINSING_SPEED ) {
                calcRinsingSpeed = (COEF_REAL_RINSING_LOW_SPEED * value) + CONST_REAL_RINSING_LOW_SPEED;        // COEF(Low Speed)*value = 0.80777*value, CONST(Low Speed) = 1.29656
            }
            else {
                calcRinsingSpeed = (COEF_REAL_RINSING_HIGH_SPEED * value) + CONST_REAL_RINSING_HIGH_SPEED;       // COEF(High Speed)*value = 0.39781*value, CONST(High Speed) = 9.49574
            }

            if ( value < CHANGE_INIT_PUSH_TIME ) {
                initPushTime = BACK_RUSH_PULSE * BACK_RUSH_VOLUME / BACK_RUSH_CONST / calcRinsingSpeed;
            }
            else {
                initPushTime = CONST_INIT_PUSH_TIME;
            }

            var conversionVolume = 0.0;

            // Per step: push time, then 2*conversion volume/real speed, then valve time × round
            // trips (at least 2), then the injection-port rinse when checked, then 7. For example,
            // speed 10 and volume 50 give 1.5 + 121.4286/9.37426 ≈ 12.95, plus 0.0625×2 for an R0
            // step.
            foreach ( var rinseSequence in rinseSequences ) {
                adjustTime += initPushTime;

                conversionVolume = (COEF_CONVERSION_VOLUME * value) + CONST_CONVERSION_VOLUME;
                conversionVolume += valueInternalRinseVolume;
                // For volumes under one stroke, the whole conversion volume is scaled by
                // volume/100.
                if ( valueInternalRinseVolume < ONE_STROKE_VOLUME ) {
                    conversionVolume = conversionVolume * (valueInternalRinseVolume / ONE_STROKE_VOLUME);
                }
                adjustTime += (ROUND_TRIP_COUNT * conversionVolume) / calcRinsingSpeed;

                if ( rinseSequence == EnumRinseSequence.R0 ) {
                    timeRevolveLpv = LPV_TIME_30_DEGREE;
                }
                else if ( rinseSequence == EnumRinseSequence.R1 ) {
                    timeRevolveLpv = LPV_TIME_30_DEGREE;
                }
                else if ( rinseSequence == EnumRinseSequence.R2 ) {
                    timeRevolveLpv = LPV_TIME_60_DEGREE;
                }

                // For example, volume 50 gives 2*50/100 = 1 trip, raised to the minimum of 2.
                roundTrips = ROUND_TRIP_COUNT * valueInternalRinseVolume / ONE_STROKE_VOLUME;
                if ( roundTrips < MIN_VALVE_CHANGING_COUNT ) {
                    roundTrips = MIN_VALVE_CHANGING_COUNT;
                }
                adjustTime += (timeRevolveLpv * roundTrips);

                // The step's port must have its injection-port rinse box checked; boxes of ports
                // not in the sequence are always unchecked.
                if ( (rinseSequence == EnumRinseSequence.R0 && this._ultraCheckR0.Checked) ||
                     (rinseSequence == EnumRinseSequence.R1 && this._ultraCheckR1.Checked) ||
                     (rinseSequence == EnumRinseSequence.R2 && this._ultraCheckR2.Checked) ) {
                    adjustTime += BASE_TIME_RINSING_INJECTION_TIME;

                    timeRevolveSyringe = 0.0;
                    // Syringe time is rinse time for Pump, rinse plus dip time for Pump_Port and
                    // Port_Pump, and dip time for Port or any other method; it is added twice.
                    switch ( this._currentPumpMethod ) {
                        case MethodData.EnumRinsePumpMethod.Pump:
                            timeRevolveSyringe += this._currentRinseTime;
                            break;
                        case MethodData.EnumRinsePumpMethod.Pump_Port:
                        case MethodData.EnumRinsePumpMethod.Port_Pump:
                            timeRevolveSyringe += this._currentRinseTime + this._currentDipTime;
                            break;
                        case MethodData.EnumRinsePumpMethod.Port:
                        default:
                            timeRevolveSyringe += this._currentDipTime;
                            break;
                    }

                    adjustTime += timeRevolveSyringe * MIN_VALVE_DIP_COUNT;
                }
                adjustTime += CONST_HP_TIME_IN_INTERNAL_RINSE;
            }

            // Measuring-line purge, for example 500 at speed 10: 1.5 + 1000/9.37426 ≈ 106.68, plus
            // 0.0625 × 10 trips, plus 7.
            adjustTime += initPushTime;
            adjustTime += (ROUND_TRIP_COUNT * valuePurgeVolume) / calcRinsingSpeed;

            var timeRevolveLpvSyringe = LPV_TIME_30_DEGREE;
            var roundTrips2 = ROUND_TRIP_COUNT * valuePurgeVolume / ONE_STROKE_VOLUME;
            if ( roundTrips2 < ROUND_TRIP_COUNT ) {
                roundTrips2 = ROUND_TRIP_COUNT;
            }
            adjustTime += (timeRevolveLpvSyringe * roundTrips2);
            adjustTime += CONST_HP_TIME_IN_ML_PURGE;
            // Rinse-port purge: push time, flow time, then the liquid's valve time × max(2,
            // 2*volume/100), plus 5.
            adjustTime += initPushTime;
            adjustTime += (ROUND_TRIP_COUNT * valueVolume) / calcRinsingSpeed;

            double timeMethodDegree = 0.0;
            if ( this._currentRinseLiquid == EnumRinsePortLiquid.R0 ) {
                timeMethodDegree = LPV_TIME_60_DEGREE;
            }
            else if ( this._currentRinseLiquid == EnumRinsePortLiquid.R1 ) {
                timeMethodDegree = LPV_TIME_120_DEGREE;
            }
            else if ( this._currentRinseLiquid == EnumRinsePortLiquid.R2 ) {
                timeMethodDegree = LPV_TIME_180_DEGREE;
            }

            var roundTrips3 = ROUND_TRIP_COUNT * valueVolume / ONE_STROKE_VOLUME;
            if ( roundTrips3 < ROUND_TRIP_COUNT ) {
                roundTrips3 = ROUND_TRIP_COUNT;
            }
            adjustTime += (timeMethodDegree * roundTrips3);
            adjustTime += CONST_HP_TIME_IN_RP_PURGE;

            return adjustTime;
        }

        #endregion

        #region Event Method

        /// <summary>
        /// Marks the control dirty on every value change; range checks wait until the editor is
        /// left.
        /// </summary>
        private void Numeric_ValueChanged( object sender, EventArgs e ) {
            this.FireDirtyEvent();
        }

        /// <summary>
        /// While one of the three time editors has focus, its mask is widened to two decimals
        /// whatever UpdateTimeValue chose; Numeric_Leave narrows it again for valid values.
        /// </summary>
        private void Numeric_Enter( object sender, EventArgs e ) {
            var numeric = sender as CalvetixNumericEditor;
            if ( numeric == null ) {
                return;
            }

            if ( !numeric.Enabled ) {
                return;
            }

            if ( numeric == this._ultraNumericStartTime || sender == this._ultraNumericEquilibrationStartTime || sender == this._ultraNumericEquilibrationHoldTime ) {
                numeric.MaskInput = "nnnn.nn";
            }
        }

        /// <summary>
        /// Validates the editor being left. Valid rinse and purge volumes are also pushed to
        /// RefPretratUI, and valid time values are reformatted. The speed and volume editors then
        /// refresh the end time, which depends on their error text, so validation must come first.
        /// </summary>
        private void Numeric_Leave( object sender, EventArgs e ) {
            if ( sender == this._ultraNumericRinsingSpeed ) {
                this.ValidateNumeric( this._ultraNumericRinsingSpeed, MethodData.MIN_RINSING_SPEED, MethodData.MAX_RINSING_SPEED );
                this.UpdateExpectedTime();
            }
            else if ( sender == this._ultraNumericRinseVolume ) {
                if ( this.ValidateNumeric( this._ultraNumericRinseVolume, MethodData.MIN_RINSE_VOLUME, MethodData.MAX_RINSE_VOLUME ) ) {
                    if ( this.RefPretratUI != null ) {
                        this.RefPretratUI.SetRinseVolume( (int) this._ultraNumericRinseVolume.Value );
                    }
                }
                this.UpdateExpectedTime();
            }
            else if ( sender == this._ultraNumericPurgeVolume ) {
                if ( this.ValidateNumeric( this._ultraNumericPurgeVolume, MethodData.MIN_RINSE_VOLUME, MethodData.MAX_RINSE_VOLUME ) ) {
                    if ( this.RefPretratUI != null ) {
                        this.RefPretratUI.SetMeasuringLinePurgeVolume( (int) this._ultraNumericPurgeVolume.Value );
                    }
                }
                this.UpdateExpectedTime();
            }
            else if ( sender == this._ultraNumericStartTime ) {
                if ( this.ValidateNumeric( this._ultraNumericStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME ) ) {
                    this.UpdateTimeValue( this._ultraNumericStartTime, (double) this._ultraNumericStartTime.Value );
                }
            }
            else if ( sender == this._ultraNumericInternalRinseVolume ) {
                this.ValidateNumeric( this._ultraNumericInternalRinseVolume,
                               (int) MethodData.MIN_InternalRinseVolume, (int) MethodData.MAX_InternalRinseVolume );
                this.UpdateExpectedTime();
            }
            else if ( sender == this._ultraNumericEquilibrationStartTime ) {
                if ( this.ValidateNumeric( this._ultraNumericEquilibrationStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME ) ) {
                    this.UpdateTimeValue( this._ultraNumericEquilibrationStartTime, (double) this._ultraNumericEquilibrationStartTime.Value );
                }
            }
            else if ( sender == this._ultraNumericEquilibrationHoldTime ) {
                if ( this.ValidateNumeric( this._ultraNumericEquilibrationHoldTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME ) ) {
                    this.UpdateTimeValue( this._ultraNumericEquilibrationHoldTime, (double) this._ultraNumericEquilibrationHoldTime.Value );
                }
            }
        }

        /// <summary>
        /// Switching between "after analysis" and "specify" enables the start-time editor, toggles
        /// the equilibration start row, updates the hold-time caption and relays out; both start
        /// editors are revalidated since NeedValidateControl reads this combo.
        /// </summary>
        private void _ultraComboStartTime_ValueChanged( object sender, EventArgs e ) {
            this.FireDirtyEvent();

            this._ultraNumericStartTime.Enabled = (bool) this._ultraComboStartTime.Value;
            this.ValidateNumeric( this._ultraNumericStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME );

            this._ultraNumericEquilibrationStartTime.Visible = (bool) this._ultraComboStartTime.Value;
            this._ultraLabelEquilibrationStartTime.Visible = (bool) this._ultraComboStartTime.Value;
            this._ultraLabelEquilibrationStartTimeUnit.Visible = (bool) this._ultraComboStartTime.Value;

            this.UpdateEquilibrationHoldTimeCaption();
            this.ValidateNumeric( this._ultraNumericEquilibrationStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME );
            this.UpdatePosition();
        }

        private void UpdateEquilibrationHoldTimeCaption() {
            this._ultraLabelEquilibrationHoldTime.Text = (bool) this._ultraComboStartTime.Value ? Properties.Resources.RinseSettings_EquilibrationHoldTimeCaption_SpecifyStartAnalysis : Properties.Resources.RinseSettings_EquilibrationHoldTimeCaption_AfterAnalysis;
        }

        /// <summary>
        /// Returns early while any combo has no selected item, as in the constructor while combos 2
        /// to 4 are still empty; otherwise it syncs the port boxes with the sequence and recomputes
        /// the end time.
        /// </summary>
        private void RinseSequence_ValueChanged( object sender, EventArgs e ) {
            this.FireDirtyEvent();

            if ( this._ultraComboRinseSequene1.SelectedItem == null || this._ultraComboRinseSequene2.SelectedItem == null || this._ultraComboRinseSequene3.SelectedItem == null || this._ultraComboRinseSequene4.SelectedItem == null ) {
                return;
            }

            var seq1 = (EnumRinseSequence) this._ultraComboRinseSequene1.Value;
            var seq2 = (EnumRinseSequence) this._ultraComboRinseSequene2.Value;
            var seq3 = (EnumRinseSequence) this._ultraComboRinseSequene3.Value;
            var seq4 = (EnumRinseSequence) this._ultraComboRinseSequene4.Value;

            this.CheckRinseSequencePort( new[] { seq1, seq2, seq3, seq4 } );
            this.UpdateExpectedTime();
        }

        /// <summary>
        /// Enables both equilibration editors from the box. Revalidating clears their errors when
        /// it is unchecked, because NeedValidateControl then returns false.
        /// </summary>
        private void _ultraCheckSampleLoopEquilibration_CheckedChanged( object sender, EventArgs e ) {
            this.FireDirtyEvent();

            this._ultraNumericEquilibrationStartTime.Enabled = this._ultraCheckSampleLoopEquilibration.Checked;
            this._ultraNumericEquilibrationHoldTime.Enabled = this._ultraCheckSampleLoopEquilibration.Checked;

            this.ValidateNumeric( this._ultraNumericEquilibrationStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME );
            this.ValidateNumeric( this._ultraNumericEquilibrationHoldTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME );
        }

        /// <summary>
        /// A checked box adds 39 plus twice the syringe time for each matching step, so the end
        /// time is recomputed.
        /// </summary>
        private void CheckInjectionPortRinsing_CheckedChanged( object sender, EventArgs e ) {
            this.FireDirtyEvent();
            this.UpdateExpectedTime();
        }

        /// <summary>
        /// In read-only mode the requested state is replaced by the current one, so clicking a box
        /// changes nothing.
        /// </summary>
        private void CheckEditor_ValidateCheckState( object sender, ValidateCheckStateEventArgs e ) {
            if ( sender is UltraCheckEditor && this._isReadOnly ) {
                e.NewCheckState = ((UltraCheckEditor) sender).CheckState;
            }
        }

        /// <summary>
        /// ValidateNumeric clears errors while the control is disabled, so revalidating on each
        /// change hides errors on disable and restores them on enable.
        /// </summary>
        private void AdvancedRinseSettingsUI_EnabledChanged( object sender, EventArgs e ) {
            this.ValidateData();
        }

        #endregion
    }
}
