/*
 * A user control that edits an autosampler method's pretreatment settings. A combo picks one of
 * four modes and shows the matching child panel (standard, program, dilution or reagent), while a
 * tray panel summarises the sample rack for the non-standard modes. UpdateUI rebuilds the combo
 * and hands each data block to the program, dilution and reagent children, and GetData gathers
 * them back into a new PretreatData. Configuration, rinse, read-only and rack changes arrive
 * through internal setters and are forwarded to the children that take them. Child dirty events
 * are relayed upward, and child errors are relayed only when they come from the panel of the
 * current mode.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    public partial class PretreatUI : UserControl
    {
        /// <summary>
        /// Stored together with the children's read-only state by SetReadOnlyMode.
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// Last rinse type passed on to the dilution and program children; the reagent child is not
        /// given it.
        /// </summary>
        private CommonData.EnumRinseType _rinseType;

        /// <summary>
        /// Mode whose panel is shown. It is updated in _ultraComboPretreat_ValueChanged only after
        /// the outgoing mode has been validated. It decides which child's errors pass upward and is
        /// the value the combo is reset to when validation fails.
        /// </summary>
        private PretreatData.EnumPretreatMode _currentMode;

        /// <summary>
        /// Mode from the last UpdateUI, kept so that GetData can still return it when the combo has
        /// no selected item.
        /// </summary>
        private PretreatData.EnumPretreatMode _loadedMode;

        private bool _useRackChanger;

        /// <summary>
        /// Raised when a child reports a change, and when ValidateCurrentMode finds the current
        /// mode valid.
        /// </summary>
        public event CommonUI.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// Re-raised from child errors with e.Parent replaced by this control.
        /// </summary>
        public event CommonUI.AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>
        /// Only UpdateUI writes this in the class, and it always clears it.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// The designer leaves ProgramUI null on the dilution and reagent panels. Both panels share
        /// the one program panel, so the assignments must follow InitializeComponent.
        /// </summary>
        public PretreatUI()
        {
            InitializeComponent();
            _dilutionUI.ProgramUI = _programUI;
            _reagentUI.ProgramUI = _programUI;
        }

        /// <summary>
        /// The combo is rebuilt before its Value is set, so that data.Mode can match an item.
        /// Setting Value can run _ultraComboPretreat_ValueChanged, which validates children that
        /// still hold their previous data, because the children are filled only afterward. IsDirty
        /// is cleared last, although DirtyEvent may already have reached listeners during the load.
        /// </summary>
        public void UpdateUI(PretreatData data)
        {
            CreateComboMode();
            _loadedMode = data.Mode;
            _ultraComboPretreat.Value = data.Mode;
            _programUI.UpdateUI(data.ProgramData);
            _dilutionUI.UpdateUI(data.DilutionData);
            _reagentUI.UpdateUI(data.ReagentData);
            IsDirty = false;
        }

        /// <summary>
        /// All three child blocks are collected whatever mode is selected, so the settings of
        /// inactive modes are returned with the data.
        /// </summary>
        public void GetData(out PretreatData data)
        {
            data = new PretreatData();
            // With no selected item (a loaded mode the combo does not offer) the loaded mode is kept.
            data.Mode = _ultraComboPretreat.SelectedItem != null ? (PretreatData.EnumPretreatMode)_ultraComboPretreat.SelectedItem.DataValue : _loadedMode;

            PretreatmentProgramData programData = null;
            PretreatmentDilutionData dilutionData = null;
            PretreatmentReagentData reagentData = null;
            _programUI.GetData(out programData);
            _dilutionUI.GetData(out dilutionData);
            _reagentUI.GetData(out reagentData);

            data.ProgramData = programData;
            data.DilutionData = dilutionData;
            data.ReagentData = reagentData;
        }

        /// <summary>
        /// Only the child of the selected mode is checked. No selection, Standard, or a mode
        /// missing from the switch counts as valid.
        /// </summary>
        public bool ValidateData()
        {
            bool result = true;
            if (_ultraComboPretreat.SelectedItem == null)
            {
                return true;
            }

            PretreatData.EnumPretreatMode mode = (PretreatData.EnumPretreatMode)_ultraComboPretreat.SelectedItem.DataValue;
            switch (mode)
            {
                case PretreatData.EnumPretreatMode.Standard:
                    result = true;
                    break;
                case PretreatData.EnumPretreatMode.Program:
                    result = _programUI.ValidateData();
                    break;
                case PretreatData.EnumPretreatMode.Dilution:
                    result = _dilutionUI.ValidateData();
                    break;
                case PretreatData.EnumPretreatMode.Reagent:
                    result = _reagentUI.ValidateData();
                    break;
            }
            return result;
        }

        /// <summary>
        /// The standard panel is not given the read-only state.
        /// </summary>
        internal void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;
            _dilutionUI.SetReadOnlyMode(readOnly);
            _reagentUI.SetReadOnlyMode(readOnly);
            _programUI.SetReadOnlyMode(readOnly);
        }

        internal void SetRinseType(CommonData.EnumRinseType rinseType)
        {
            _rinseType = rinseType;
            _dilutionUI.SetRinseType(rinseType);
            _programUI.SetRinseType(rinseType);
        }

        internal void SetRinsePumpMethod(MethodData.EnumRinsePumpMethod rinsePumpMethod)
        {
            _programUI.SetRinsePumpMethod(rinsePumpMethod);
        }

        /// <summary>
        /// The explicit (int) casts drop any fraction the configured volumes carry before the
        /// dilution and reagent children receive them. The program child is given the whole
        /// configuration instead.
        /// </summary>
        internal void SetConfigurationData(ConfigData data)
        {
            _useRackChanger = data.UseRackChanger;
            _dilutionUI.UseRackChanger = data.UseRackChanger;
            _reagentUI.UseRackChanger = data.UseRackChanger;
            _reagentUI.InjectionType = data.InjectionType;
            _dilutionUI.InjectionType = data.InjectionType;
            _dilutionUI.SetVolume((int)data.MaximumInjectionVolume, (int)data.NeedleLoopVolume);
            _reagentUI.SetVolume((int)data.MaximumInjectionVolume, (int)data.NeedleLoopVolume);
            _programUI.SetConfigurationData(data);
        }

        /// <summary>
        /// First every rack label is shown or hidden by specifyRack, so when it is false only the
        /// "not specified" label is visible. When it is true, the stack rows B to D remain only for
        /// a changer rack. For other racks the stack A row is reused to name the rack itself.
        /// Example: RackMTP96_Cool with specifyRack true leaves the Rack, RackName, StackA and
        /// StackAName labels visible. StackA then gets the DWP/MTP rack-number caption and
        /// StackAName gets the MTP96 rack text.
        /// </summary>
        internal void ChangeSampleRack(bool specifyRack,
            CommonData.NeedleStrokeRackData.EnumRackType sampleRackType,
            CommonData.NeedleStrokeStackData.EnumPlateType plateA,
            CommonData.NeedleStrokeStackData.EnumPlateType plateB,
            CommonData.NeedleStrokeStackData.EnumPlateType plateC,
            CommonData.NeedleStrokeStackData.EnumPlateType plateD)
        {
            _ultraLabelNotSpecified.Visible = !specifyRack;
            _ultraLabelRackName.Visible = specifyRack;
            _ultraLabelRack.Visible = specifyRack;
            _ultraLabelStackAName.Visible = specifyRack;
            _ultraLabelStackA.Visible = specifyRack;
            _ultraLabelStackBName.Visible = specifyRack;
            _ultraLabelStackB.Visible = specifyRack;
            _ultraLabelStackCName.Visible = specifyRack;
            _ultraLabelStackC.Visible = specifyRack;
            _ultraLabelStackDName.Visible = specifyRack;
            _ultraLabelStackD.Visible = specifyRack;

            if (specifyRack)
            {
                // This overrides the B to D visibility that was just set from specifyRack.
                bool isChangerRack = sampleRackType == CommonData.NeedleStrokeRackData.EnumRackType.ChangerRack;
                _ultraLabelStackBName.Visible = isChangerRack;
                _ultraLabelStackB.Visible = isChangerRack;
                _ultraLabelStackCName.Visible = isChangerRack;
                _ultraLabelStackC.Visible = isChangerRack;
                _ultraLabelStackDName.Visible = isChangerRack;
                _ultraLabelStackD.Visible = isChangerRack;

                // A changer holds four stacks, so each stack name label shows its own plate type.
                if (isChangerRack)
                {
                    _ultraLabelStackA.Text = Properties.Resources.Pretreat_RackNumber_ChangerRack;
                    _ultraLabelStackAName.Text = GetShowTextForStack(plateA);
                    _ultraLabelStackBName.Text = GetShowTextForStack(plateB);
                    _ultraLabelStackCName.Text = GetShowTextForStack(plateC);
                    _ultraLabelStackDName.Text = GetShowTextForStack(plateD);
                }
                else if (sampleRackType == CommonData.NeedleStrokeRackData.EnumRackType.RackMTP384_Cool
                    || sampleRackType == CommonData.NeedleStrokeRackData.EnumRackType.RackMTP96_Cool
                    || sampleRackType == CommonData.NeedleStrokeRackData.EnumRackType.RackDeepWell_384_Cool
                    || sampleRackType == CommonData.NeedleStrokeRackData.EnumRackType.RackDeepWell_96_Cool)
                {
                    _ultraLabelStackA.Text = Properties.Resources.Pretreat_RackNumber_DWP_MTP;
                    _ultraLabelStackAName.Text = GetShowTextForRack(sampleRackType);
                }
                else
                {
                    _ultraLabelStackA.Text = Properties.Resources.Pretreat_RackNumber_Others;
                    _ultraLabelStackAName.Text = GetShowTextForRack(sampleRackType);
                }
            }

            // The children are told of every change, even when no rack is specified. The program
            // child is not given specifyRack.
            _programUI.ChangeSampleRack(sampleRackType, plateA, plateB, plateC, plateD);
            _dilutionUI.ChangeSampleRack(specifyRack, sampleRackType, plateA, plateB, plateC, plateD);
            _reagentUI.ChangeSampleRack(specifyRack, sampleRackType, plateA, plateB, plateC, plateD);
        }

        /// <summary>
        /// Items are cleared first so that repeated UpdateUI calls do not duplicate them. The order
        /// is Standard, then Program (only when the optional setting enables it), then Dilution,
        /// then Reagent.
        /// </summary>
        private void CreateComboMode()
        {
            _ultraComboPretreat.Items.Clear();
            _ultraComboPretreat.Items.Add(PretreatData.EnumPretreatMode.Standard, GetPretreatModeText(PretreatData.EnumPretreatMode.Standard));

            bool programModeEnabled = CommonData.OptionalSettings.Settings.PretreatmentProgramProgramModeEnabled;
            if (programModeEnabled)
            {
                _ultraComboPretreat.Items.Add(PretreatData.EnumPretreatMode.Program, GetPretreatModeText(PretreatData.EnumPretreatMode.Program));
            }

            _ultraComboPretreat.Items.Add(PretreatData.EnumPretreatMode.Dilution, GetPretreatModeText(PretreatData.EnumPretreatMode.Dilution));
            _ultraComboPretreat.Items.Add(PretreatData.EnumPretreatMode.Reagent, GetPretreatModeText(PretreatData.EnumPretreatMode.Reagent));
        }

        /// <summary>
        /// A mode not listed in the switch yields an empty string.
        /// </summary>
        private string GetPretreatModeText(PretreatData.EnumPretreatMode pretreatMode)
        {
            string text = string.Empty;
            switch (pretreatMode)
            {
                case PretreatData.EnumPretreatMode.Standard:
                    text = Properties.Resources.Pretreat_Mode_Standard;
                    break;
                case PretreatData.EnumPretreatMode.Program:
                    text = Properties.Resources.Pretreat_Mode_Program;
                    break;
                case PretreatData.EnumPretreatMode.Dilution:
                    text = Properties.Resources.Pretreat_Mode_Dilution;
                    break;
                case PretreatData.EnumPretreatMode.Reagent:
                    text = Properties.Resources.Pretreat_Mode_Reagent;
                    break;
            }
            return text;
        }

        /// <summary>
        /// A rack type not listed yields an empty string. This includes ChangerRack, which
        /// ChangeSampleRack never passes here.
        /// </summary>
        private string GetShowTextForRack(CommonData.NeedleStrokeRackData.EnumRackType rackType)
        {
            string text = string.Empty;
            switch (rackType)
            {
                case CommonData.NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105:
                    text = Properties.Resources.RackType_Rack1p5mL_Vial105;
                    break;
                case CommonData.NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial70:
                    text = Properties.Resources.RackType_Rack1p5mL_Vial70;
                    break;
                case CommonData.NeedleStrokeRackData.EnumRackType.Rack1mL_Cool:
                    text = Properties.Resources.RackType_Rack1mL_Cool;
                    break;
                case CommonData.NeedleStrokeRackData.EnumRackType.Rack4mL_Cool:
                    text = Properties.Resources.RackType_Rack4mL_Cool;
                    break;
                case CommonData.NeedleStrokeRackData.EnumRackType.RackMTP96_Cool:
                    text = Properties.Resources.RackType_RackMTP96_Cool;
                    break;
                case CommonData.NeedleStrokeRackData.EnumRackType.RackMTP384_Cool:
                    text = Properties.Resources.RackType_RackMTP384_Cool;
                    break;
                case CommonData.NeedleStrokeRackData.EnumRackType.RackDeepWell_96_Cool:
                    text = Properties.Resources.RackType_RackDeepWell_96_Cool;
                    break;
                case CommonData.NeedleStrokeRackData.EnumRackType.RackDeepWell_384_Cool:
                    text = Properties.Resources.RackType_RackDeepWell_384_Cool;
                    break;
                case CommonData.NeedleStrokeRackData.EnumRackType.ControlVialRack:
                    text = Properties.Resources.RackType_ControlVialRack;
                    break;
            }
            return text;
        }

        /// <summary>
        /// A plate type not listed leaves its stack name label empty.
        /// </summary>
        private string GetShowTextForStack(CommonData.NeedleStrokeStackData.EnumPlateType stackType)
        {
            string text = string.Empty;
            switch (stackType)
            {
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_MTP_96:
                    text = Properties.Resources.StackType_MTP96;
                    break;
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_DWP_96:
                    text = Properties.Resources.StackType_DWP96;
                    break;
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_1p5mL:
                    text = Properties.Resources.StackType_1p5mL;
                    break;
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_MTP_384:
                    text = Properties.Resources.StackType_MTP384;
                    break;
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_DWP_384:
                    text = Properties.Resources.StackType_DWP384;
                    break;
            }
            return text;
        }

        /// <summary>
        /// The error is forwarded only when the sender is a Control and e.Parent is the panel of
        /// _currentMode. Errors from hidden panels are dropped. e.Parent is replaced by this
        /// control before re-raising, so listeners see the error as coming from this control.
        /// </summary>
        private void ChildUI_AddErrorEvent(object sender, CommonUI.AddErrorInformationEventArgs e)
        {
            Control control = sender as Control;
            bool isCurrent = false;
            switch (_currentMode)
            {
                case PretreatData.EnumPretreatMode.Standard:
                    isCurrent = _standardUI == e.Parent;
                    break;
                case PretreatData.EnumPretreatMode.Program:
                    isCurrent = _programUI == e.Parent;
                    break;
                case PretreatData.EnumPretreatMode.Dilution:
                    isCurrent = _dilutionUI == e.Parent;
                    break;
                case PretreatData.EnumPretreatMode.Reagent:
                    isCurrent = _reagentUI == e.Parent;
                    break;
                default:
                    isCurrent = false;
                    break;
            }

            if (control != null && isCurrent)
            {
                e.Parent = this;
                if (AddErrorEvent != null)
                {
                    AddErrorEvent(sender, e);
                }
            }
        }

        /// <summary>
        /// Child dirty notifications pass straight through, with no change to IsDirty.
        /// </summary>
        private void ChildUI_DirtyEvent()
        {
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// The outgoing mode is validated first. If it fails, ValidateCurrentMode writes
        /// _currentMode back into the combo. The mode is then reread from SelectedItem, so when
        /// that reset took effect the old panel stays shown.
        /// </summary>
        private void _ultraComboPretreat_ValueChanged(object sender, EventArgs e)
        {
            if (_ultraComboPretreat.SelectedItem == null)
            {
                return;
            }

            ValidateCurrentMode();

            PretreatData.EnumPretreatMode mode = (PretreatData.EnumPretreatMode)_ultraComboPretreat.SelectedItem.DataValue;
            _standardUI.Visible = mode == PretreatData.EnumPretreatMode.Standard;
            _programUI.Visible = mode == PretreatData.EnumPretreatMode.Program;
            _dilutionUI.Visible = mode == PretreatData.EnumPretreatMode.Dilution;
            _reagentUI.Visible = mode == PretreatData.EnumPretreatMode.Reagent;
            // The tray summary is hidden only for Standard.
            _ultraPanelTray.Visible = mode != PretreatData.EnumPretreatMode.Standard;

            // The program panel is checked for initialisation each time it is entered.
            if (mode == PretreatData.EnumPretreatMode.Program)
            {
                _programUI.CheckInitialize();
            }

            // The new mode is committed before the second validation, which then checks the panel
            // now shown. If that panel is valid, the switch raises DirtyEvent. If not, the combo
            // is reset to this same mode.
            _currentMode = mode;
            ValidateCurrentMode();
        }

        /// <summary>
        /// Standard, and any mode not listed in the switch, is valid. Otherwise the result comes
        /// from the matching child's ValidateData.
        /// </summary>
        private void ValidateCurrentMode()
        {
            bool isValid = true;
            switch (_currentMode)
            {
                case PretreatData.EnumPretreatMode.Program:
                    isValid = _programUI.ValidateData();
                    break;
                case PretreatData.EnumPretreatMode.Dilution:
                    isValid = _dilutionUI.ValidateData();
                    break;
                case PretreatData.EnumPretreatMode.Reagent:
                    isValid = _reagentUI.ValidateData();
                    break;
                default:
                    isValid = true;
                    break;
            }

            if (!isValid)
            {
                // This moves the combo selection back to the mode that failed and skips the dirty
                // notification.
                _ultraComboPretreat.Value = _currentMode;
                return;
            }

            ChildUI_DirtyEvent();
        }

        /// <summary>
        /// Help is reported as handled according to the result of ShowHelp for the pretreatment
        /// help ID.
        /// </summary>
        private void PretreatUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control control = sender as Control;
            hlpevent.Handled = CommonUI.UIHelpProcedure.ShowHelp(control, CommonUI.UIHelpProcedure.EnumHelpID.RC_Method_Autosampler_Pretreatment);
        }

        /// <summary>
        /// The result is discarded, so only what the child ValidateData calls do themselves has any
        /// effect here.
        /// </summary>
        private void PretreatUI_EnabledChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        /// <summary>
        /// This setter and the ones below pass their values to the program child only.
        /// </summary>
        internal void SetUseAirGapVolume(bool useAirGapVolume)
        {
            _programUI.SetUseAirGapVolume(useAirGapVolume);
        }

        internal void SetLoopInjectionType(int type)
        {
            _programUI.SetLoopInjectionType(type);
        }

        internal void SetRinsePMode(MethodData.EnumRinseMode mode)
        {
            _programUI.SetRinsePMode(mode);
        }

        internal void SetRinseVolume(int rinseVolume)
        {
            _programUI.SetRinseVolume(rinseVolume);
        }

        internal void SetMeasuringLinePurgeVolume(int purgeVolume)
        {
            _programUI.SetMeasuringLinePurgeVolume(purgeVolume);
        }
    }
}
