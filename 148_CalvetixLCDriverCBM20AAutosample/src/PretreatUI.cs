/*
 * Edits the autosampler pretreatment settings: a combo box picks one of the modes Standard,
 * Program, Dilution or Reagent, and a child panel for each mode is shown or hidden to match.
 * UpdateUI rebuilds the combo items and loads each child panel from a PretreatData, and GetData
 * builds a new PretreatData from the selected mode and all three child panels. Configuration,
 * rinse, volume and rack settings are passed on to the child panels, most of them to the program
 * panel only. A mode change runs through the combo's ValueChanged handler, which validates the
 * panel being left and keeps the current mode if that panel is invalid. _currentMode records the
 * mode whose panel is shown; it picks which child is validated and whose error events are passed
 * up, while dirty events from every child are passed up.
 */
#region Using Directives

using System;
using Calvetix.LCDriver.CommonData;
using System.Windows.Forms;

using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBaseUI;

#endregion Using Directives

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// プレトリートメント設定UIクラス
    /// </summary>
    public partial class PretreatUI : UserControl
    {
        #region Fields

        /// <summary>
        /// システム種別
        /// </summary>
        private string _systemType;
        /// <summary>
        /// ReadOnlyモード
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// リンスタイプ
        /// </summary>
        private Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType _rinseType;
        /// <summary>
        /// プレトリートメント設定モード
        /// </summary>
        private PretreatData.EnumPretreatMode _currentMode;
        /// <summary>
        /// 読み込んだプレトリートメント設定モード
        /// </summary>
        private PretreatData.EnumPretreatMode _loadedMode;
        /// <summary>
        /// ラックチェンジャー有無
        /// </summary>
        private bool _useRackChanger;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PretreatUI()
        {
            // The designer sets ProgramUI to null on both panels, so the links below must be made
            // after this call or they would be lost.
            InitializeComponent();

            // The dilution and reagent panels share this one program panel instance instead of
            // each holding their own.
            _dilutionUI.ProgramUI = _programUI;
            _reagentUI.ProgramUI = _programUI;
        }
        #endregion Constructors

        #region Events

        /// <summary>
        /// 更新イベント
        /// </summary>
        public event LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// エラーメッセージを追加する必要が発生した時に発生するイベント
        /// </summary>
        public event LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;

        #endregion Events

        #region Properties

        /// <summary>
        /// 設定値の変更有無
        /// </summary>
        public bool IsDirty
        {
            // In this class only UpdateUI writes this, clearing it to false; child dirty
            // notifications are passed on through DirtyEvent and do not set it.
            get;
            set;
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// 自身のUI表示をデータから更新する
        /// </summary>
        /// <param name="data">データ</param>
        public void UpdateUI(PretreatData data)
        {
            // The items must exist before Value is set below. Clearing and refilling them on every
            // load also picks up the current Program-mode option setting.
            CreateComboMode();
            // Kept for GetData, which uses it when the combo has no selected item, for example a
            // Program mode loaded while that option leaves Program out of the list.
            _loadedMode = data.Mode;

            // Setting Value can raise ValueChanged, which switches the visible panel and
            // validates. That runs before the child panels below are loaded with the new data.
            _ultraComboPretreat.Value = data.Mode;
            _programUI.UpdateUI(data.ProgramData);
            _dilutionUI.UpdateUI(data.DilutionData);
            _reagentUI.UpdateUI(data.ReagentData);

            // The reset comes last, after any dirty notifications raised by setting the mode and
            // loading the child panels.
            this.IsDirty = false;
        }

        /// <summary>
        /// 設定値を取得する
        /// </summary>
        /// <param name="data">取得される設定値</param>
        public void GetData(out PretreatData data)
        {
            // A new object is built on every call, so the caller never shares state with an
            // earlier result.
            data = new PretreatData();

            PretreatmentProgramData programData = null;
            PretreatmentDilutionData dilutionData = null;
            Calvetix.LCDriver.CommonData.PretreatmentReagentData reagentData = null;

            // With no selected item (a loaded mode the combo does not offer) the loaded mode is
            // kept. All three child data sets are collected whatever the mode.
            data.Mode = _ultraComboPretreat.SelectedItem != null ? (PretreatData.EnumPretreatMode)_ultraComboPretreat.SelectedItem.DataValue : _loadedMode;
            // Each child panel fills its own out parameter; none of these calls depends on
            // another, so their order does not matter.
            _programUI.GetData(out programData);
            _dilutionUI.GetData(out dilutionData);
            _reagentUI.GetData(out reagentData);

            data.ProgramData = programData;
            data.DilutionData = dilutionData;
            data.ReagentData = reagentData;
        }

        /// <summary>
        /// 設定値のチェック
        /// </summary>
        /// <returns>検証結果</returns>
        public bool ValidateData()
        {
            // Stays true for Standard and for any mode value the switch does not list.
            bool isValidate = true;

            // With nothing selected there is no mode to check, so the data counts as valid.
            if (_ultraComboPretreat.SelectedItem == null)
                return true;

            // Only the panel of the selected mode is checked; the data in the hidden panels is not
            // checked here, although GetData still returns it.
            switch ((PretreatData.EnumPretreatMode)_ultraComboPretreat.SelectedItem.DataValue)
            {
                case PretreatData.EnumPretreatMode.Standard:
                    isValidate = true;
                    break;
                case PretreatData.EnumPretreatMode.Program:
                    isValidate = _programUI.ValidateData();
                    break;
                case PretreatData.EnumPretreatMode.Dilution:
                    isValidate = _dilutionUI.ValidateData();
                    break;
                case PretreatData.EnumPretreatMode.Reagent:
                    isValidate = _reagentUI.ValidateData();
                    break;         
                default:
                    break;
            }

            return isValidate;
        }

        /// <summary>
        /// 読み取り専用モードの有効/無効を設定する
        /// </summary>
        /// <param name="readOnly">読み取り専用モードの有効/無効</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // The reagent, dilution and program panels get the flag; the standard panel is not
            // passed it.
            _isReadOnly = readOnly;

            _dilutionUI.SetReadOnlyMode(readOnly);
            _reagentUI.SetReadOnlyMode(readOnly);
            _programUI.SetReadOnlyMode(readOnly);
        }

        /// <summary>
        /// リンスタイプを設定する
        /// </summary>
        /// <param name="rinseType">リンスタイプ</param>
        internal void SetRinseType(Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType rinseType)
        {
            _rinseType = rinseType;

            // The reagent panel is not given the rinse type; only the dilution and program panels
            // are.
            _dilutionUI.SetRinseType(rinseType);
            _programUI.SetRinseType(rinseType);
        }

        /// <summary>
        /// リンスモードを設定する
        /// </summary>
        /// <param name="rinsePumpMethod">リンスモード</param>
        internal void SetRinsePumpMethod(MethodData.EnumRinsePumpMethod rinsePumpMethod)
        {
            // Only the program panel uses the rinse pump method.
            _programUI.SetRinsePumpMethod(rinsePumpMethod);
        }

        /// <summary>
        /// コンフィギュレーションデータを設定する
        /// </summary>
        /// <param name="data"></param>
        internal void SetConfigurationData(ConfigData data)
        {
            // Stored here and pushed to the dilution and reagent panels, which need it for their
            // own rack handling.
            _useRackChanger = data.UseRackChanger;
            _dilutionUI.UseRackChanger = data.UseRackChanger;
            _reagentUI.UseRackChanger = data.UseRackChanger;

            _reagentUI.InjectionType = data.InjectionType;
            _dilutionUI.InjectionType = data.InjectionType;

            // The maximum injection volume and the needle loop volume are cast to int before being
            // passed on. The program panel below instead takes the whole ConfigData object.
            _dilutionUI.SetVolume((int)data.MaximumInjectionVolume, (int)data.NeedleLoopVolume);
            _reagentUI.SetVolume((int)data.MaximumInjectionVolume, (int)data.NeedleLoopVolume);
            _programUI.SetConfigurationData(data);
        }

        /// <summary>
        /// サンプルトレイの種別変更時、表示文字列を変更する
        /// </summary>
        /// <param name="specifyRack">ラック指定</param>
        /// <param name="sampleRackType">サンプルトレイの種別</param>
        /// <param name="plateA">プレートスタック情報A</param>
        /// <param name="plateB">プレートスタック情報B</param>
        /// <param name="plateC">プレートスタック情報C</param>
        /// <param name="plateD">プレートスタック情報D</param>
        internal void ChangeSampleRack(bool specifyRack,
                                       NeedleStrokeRackData.EnumRackType sampleRackType,
                                       NeedleStrokeStackData.EnumPlateType plateA,
                                       NeedleStrokeStackData.EnumPlateType plateB,
                                       NeedleStrokeStackData.EnumPlateType plateC,
                                       NeedleStrokeStackData.EnumPlateType plateD)
        {
            // The "not specified" label is the exact opposite of all the rack and stack labels set
            // after it.
            _ultraLabelNotSpecified.Visible = (specifyRack == false);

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

            // Every label was first set from specifyRack alone. This block then narrows it: stacks
            // B to D stay visible only for the changer rack, while stack A is always shown when a
            // rack is specified.
            if (specifyRack == true)
            {
                _ultraLabelStackBName.Visible = (NeedleStrokeRackData.EnumRackType.ChangerRack == sampleRackType);
                _ultraLabelStackB.Visible = (NeedleStrokeRackData.EnumRackType.ChangerRack == sampleRackType);
                _ultraLabelStackCName.Visible = (NeedleStrokeRackData.EnumRackType.ChangerRack == sampleRackType);
                _ultraLabelStackC.Visible = (NeedleStrokeRackData.EnumRackType.ChangerRack == sampleRackType);
                _ultraLabelStackDName.Visible = (NeedleStrokeRackData.EnumRackType.ChangerRack == sampleRackType);
                _ultraLabelStackD.Visible = (NeedleStrokeRackData.EnumRackType.ChangerRack == sampleRackType);

                // Example: specifyRack true and RackMTP96_Cool: stacks B to D are hidden, stack A
                // gets the DWP/MTP caption and its name comes from GetShowTextForRack. With
                // ChangerRack, all four stacks show, with names taken from plates A to D.
                if (NeedleStrokeRackData.EnumRackType.ChangerRack == sampleRackType)
                {
                    _ultraLabelStackA.Text = Properties.Resources.Pretreat_RackNumber_ChangerRack;
                    _ultraLabelStackAName.Text = GetShowTextForStack(plateA);
                    _ultraLabelStackBName.Text = GetShowTextForStack(plateB);
                    _ultraLabelStackCName.Text = GetShowTextForStack(plateC);
                    _ultraLabelStackDName.Text = GetShowTextForStack(plateD);
                }
                else if (sampleRackType == NeedleStrokeRackData.EnumRackType.RackMTP384_Cool
                         || sampleRackType == NeedleStrokeRackData.EnumRackType.RackMTP96_Cool
                         || sampleRackType == NeedleStrokeRackData.EnumRackType.RackDeepWell_384_Cool
                         || sampleRackType == NeedleStrokeRackData.EnumRackType.RackDeepWell_96_Cool)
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

            // The child panels are always updated, even when no rack is specified. The program
            // panel is not passed specifyRack; the other two are.
            _programUI.ChangeSampleRack(sampleRackType, plateA, plateB, plateC, plateD);
            _dilutionUI.ChangeSampleRack(specifyRack, sampleRackType, plateA, plateB, plateC, plateD);
            _reagentUI.ChangeSampleRack(specifyRack, sampleRackType, plateA, plateB, plateC, plateD);

        }

        /// <summary>
        /// ウルトラパネルトレイのサイズ変更時、グループのサイズを同じに変更する
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベント引数</param>
        private void _ultraPanelTray_SizeChanged(object sender, EventArgs e)
        {
            // The panel sits inside the group box, so its bottom edge plus its bottom margin gives
            // the group height. For example, Top 20 + Height 100 + Margin.Bottom 3 = 123.
            int height = _ultraPanelTray.Top + _ultraPanelTray.Height 
                       + _ultraPanelTray.Margin.Bottom;

            int width = _ultraPanelTray.Left + _ultraPanelTray.Width 
                      + _ultraPanelTray.Margin.Right;

            // The tray panel is set to grow and shrink, so the group box follows the panel's size
            // each time the panel is resized.
            _ultraGroupTray.Height = height;
            _ultraGroupTray.Width = width;
        }

        /// <summary>
        /// プレトリートメントモードコンボボックスを作成する
        /// </summary>
        private void CreateComboMode()
        {
            // Clearing first means repeated UpdateUI calls do not add the same items twice.
            _ultraComboPretreat.Items.Clear();
            _ultraComboPretreat.Items.Add(PretreatData.EnumPretreatMode.Standard,
                                          GetPretreatModeText(PretreatData.EnumPretreatMode.Standard));

            // The if has no braces, so it controls only the Program Add just after it. Dilution
            // and Reagent are always added, giving the order Standard, Program (optional),
            // Dilution, Reagent.
            if (Calvetix.LCDriver.CommonData.OptionalSettings.Settings.PretreatmentProgramProgramModeEnabled == true)
            _ultraComboPretreat.Items.Add(PretreatData.EnumPretreatMode.Program,
                                          GetPretreatModeText(PretreatData.EnumPretreatMode.Program));

            _ultraComboPretreat.Items.Add(PretreatData.EnumPretreatMode.Dilution,
                                          GetPretreatModeText(PretreatData.EnumPretreatMode.Dilution));
            _ultraComboPretreat.Items.Add(PretreatData.EnumPretreatMode.Reagent,
                                          GetPretreatModeText(PretreatData.EnumPretreatMode.Reagent));
        }

        /// <summary>
        /// システム種別を設定
        /// </summary>
        /// <param name="systemType">システム種別</param>
        public void SetSystemType(string systemType)
        {
            // Only read when help is requested, where it is passed to UIHelpProcedure.ShowHelp.
            this._systemType = systemType;
        }

        /// <summary>
        /// プレトリートメントモードの表示文字列を取得する
        /// </summary>
        /// <param name="pretreatMode">プレトリートメントモード型</param>
        /// <returns>表示文字列</returns>
        private string GetPretreatModeText(PretreatData.EnumPretreatMode pretreatMode)
        {
            // A mode value that the switch does not list produces an empty item caption.
            string showText = string.Empty;

            switch (pretreatMode)
            {
                case PretreatData.EnumPretreatMode.Standard:
                    showText = Properties.Resources.Pretreat_Mode_Standard;
                    break;
                case PretreatData.EnumPretreatMode.Program:
                    showText = Properties.Resources.Pretreat_Mode_Program;
                    break;
                case PretreatData.EnumPretreatMode.Dilution:
                    showText = Properties.Resources.Pretreat_Mode_Dilution;
                    break;
                case PretreatData.EnumPretreatMode.Reagent:
                    showText = Properties.Resources.Pretreat_Mode_Reagent;
                    break;
                default:
                    break;
            }

            return showText;
        }

        /// <summary>
        /// バイアル番号ラベルの表示文字列を取得する
        /// </summary>
        /// <param name="rackType">サンプルトレイの種別</param>
        /// <returns>表示文字列</returns>
        private string GetShowTextForRack(NeedleStrokeRackData.EnumRackType rackType)
        {
            // Rack types that the switch does not list, ChangerRack among them, give an empty
            // label; ChangerRack labels are taken from GetShowTextForStack instead.
            string showText = string.Empty;

            switch (rackType)
            {
                case NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105:
                    showText = Properties.Resources.RackType_Rack1p5mL_Vial105;
                    break;

                case NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial70:
                    showText = Properties.Resources.RackType_Rack1p5mL_Vial70;
                    break;

                case NeedleStrokeRackData.EnumRackType.Rack1mL_Cool:
                    showText = Properties.Resources.RackType_Rack1mL_Cool;
                    break;

                case NeedleStrokeRackData.EnumRackType.Rack4mL_Cool:
                    showText = Properties.Resources.RackType_Rack4mL_Cool;
                    break;

                case NeedleStrokeRackData.EnumRackType.RackMTP96_Cool:
                    showText = Properties.Resources.RackType_RackMTP96_Cool;
                    break;

                case NeedleStrokeRackData.EnumRackType.RackMTP384_Cool:
                    showText = Properties.Resources.RackType_RackMTP384_Cool;
                    break;

                case NeedleStrokeRackData.EnumRackType.RackDeepWell_96_Cool:
                    showText = Properties.Resources.RackType_RackDeepWell_96_Cool;
                    break;

                case NeedleStrokeRackData.EnumRackType.RackDeepWell_384_Cool:
                    showText = Properties.Resources.RackType_RackDeepWell_384_Cool;
                    break;

                case NeedleStrokeRackData.EnumRackType.ControlVialRack:
                    showText = Properties.Resources.RackType_ControlVialRack;
                    break;
            }

            return showText;
        }

        /// <summary>
        /// サンプルラックの表示文字列を取得する
        /// </summary>
        /// <param name="stackType">プレートスタック情報</param>
        /// <returns>表示文字列</returns>
        private string GetShowTextForStack(NeedleStrokeStackData.EnumPlateType stackType)
        {
            // Plate types that the switch does not list give an empty stack name.
            string showText = string.Empty;

            switch (stackType)
            {
                case NeedleStrokeStackData.EnumPlateType.Rack_MTP_96:
                    showText = Properties.Resources.StackType_MTP96;
                    break;
                case NeedleStrokeStackData.EnumPlateType.Rack_DWP_96:
                    showText = Properties.Resources.StackType_DWP96;
                    break;
                case NeedleStrokeStackData.EnumPlateType.Rack_1p5mL:
                    showText = Properties.Resources.StackType_1p5mL;
                    break;
                case NeedleStrokeStackData.EnumPlateType.Rack_MTP_384:
                    showText = Properties.Resources.StackType_MTP384;
                    break;
                case NeedleStrokeStackData.EnumPlateType.Rack_DWP_384:
                    showText = Properties.Resources.StackType_DWP384;
                    break;
            }

            return showText;
        }

        /// <summary>
        /// 入力エラーが発生したときの処理
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ChildUI_AddErrorEvent(object sender, LCBaseUI.CommonEvent.AddErrorInformationEventArgs e)
        {
            // An error is passed up only if the sender is a Control and e.Parent is the child
            // panel of the current mode. Errors raised by hidden panels are dropped.
            Control senderControl = sender as Control;
            bool isTargetParent = false;
            switch (this._currentMode)
            {
                case PretreatData.EnumPretreatMode.Standard:
                    isTargetParent = (this._standardUI == e.Parent);
                    break;

                case PretreatData.EnumPretreatMode.Program:
                    isTargetParent = (this._programUI == e.Parent);
                    break;

                case PretreatData.EnumPretreatMode.Dilution:
                    isTargetParent = (this._dilutionUI == e.Parent);
                    break;

                case PretreatData.EnumPretreatMode.Reagent:
                    isTargetParent = (this._reagentUI == e.Parent);
                    break;

                default:
                    isTargetParent = false;
                    break;
            }

            if (senderControl != null && isTargetParent)
            {
                // Parent is rewritten to this control before the event is raised again, so whoever
                // listens at the next level sees this control as the source, not the child panel.
                e.Parent = this;
                if (this.AddErrorEvent != null)
                {
                    this.AddErrorEvent(sender, e);
                }
            }
        }

        /// <summary>
        /// UIに変更を検知したときのイベント
        /// </summary>
        private void ChildUI_DirtyEvent()
        {
            // Dirty notifications from every child are passed up, whatever the current mode.
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// モードコンボボックスの値が変更されたときの処理
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraComboPretreat_ValueChanged(object sender, EventArgs e)
        {
            // A null selection, for example after the items are cleared, leaves the panels and
            // _currentMode as they are.
            if (_ultraComboPretreat.SelectedItem == null)
                return;

            // This runs while _currentMode still holds the previous mode, so it checks the panel
            // being left. If that check fails, the combo is set back to the previous mode, and the
            // selected item read next is then the previous mode, so the shown panel does not
            // change.
            ValidateCurrentMode();

            var currentMode = (PretreatData.EnumPretreatMode)_ultraComboPretreat.SelectedItem.DataValue;

            _standardUI.Visible = (currentMode == PretreatData.EnumPretreatMode.Standard);
            _programUI.Visible = (currentMode == PretreatData.EnumPretreatMode.Program);              
            _dilutionUI.Visible = (currentMode == PretreatData.EnumPretreatMode.Dilution);
            _reagentUI.Visible = (currentMode == PretreatData.EnumPretreatMode.Reagent);

            // The tray group is hidden for the mode whose underlying enum value is 0 and shown for
            // every other mode.
            _ultraGroupTray.Visible = ((int)currentMode != 0);

            if (currentMode == PretreatData.EnumPretreatMode.Program)
            {
                // The program panel is set up again each time its mode is selected.
                _programUI.CheckInitialize();
            }

            // This is written only after the panels have switched. From here on error relay and
            // validation follow the new mode.
            this._currentMode = currentMode;

            // This second run checks the panel that is now shown and, if the check passes, raises
            // DirtyEvent. A switch where both checks pass therefore raises DirtyEvent twice.
            ValidateCurrentMode();
        }

        /// <summary>
        /// 入力された値の検証を行う
        /// </summary>
        private void ValidateCurrentMode()
        {
            bool result = true;
            // Standard and any unlisted mode count as valid, so those modes only raise DirtyEvent.
            switch (this._currentMode)
            {
                case PretreatData.EnumPretreatMode.Program:
                    result = this._programUI.ValidateData();
                    break;

                case PretreatData.EnumPretreatMode.Dilution:
                    result = this._dilutionUI.ValidateData();
                    break;

                case PretreatData.EnumPretreatMode.Reagent:
                    result = this._reagentUI.ValidateData();
                    break;

                default:
                    result = true;
                    break;
            }

            if (!result)
            {
                // Putting the previous mode back in the combo undoes the user's change. No dirty
                // event is raised on this path.
                this._ultraComboPretreat.Value = this._currentMode;
                return;
            }

            this.ChildUI_DirtyEvent();
        }

        /// <summary>
        /// UIのヘルプを表示するときのイベント
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="hlpevent">イベントデータ</param>
        private void PretreatUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control control = sender as Control;
            // Handled takes the result of ShowHelp, so an unhandled request can still go on to the
            // parent's help handling.
            hlpevent.Handled = UIHelpProcedure.ShowHelp(control, UIHelpProcedure.EnumHelpID.UC_Method_Autosampler_Pretreatment, _systemType);
        }
        /// <summary>
        /// ユーザーコントロールの使用状態が変わったときのイベント
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void PretreatUI_EnabledChanged(object sender, EventArgs e)
        {
            // The result is not used. The call only runs validation on the selected mode's panel.
            ValidateData();
        }

        /// <summary>
        /// 空気層容量適用を設定する
        /// </summary>
        /// <param name="useAirGapVolume">空気層容量適用</param>
        internal void SetUseAirGapVolume(bool useAirGapVolume)
        {
            // This setter and the four below pass their value to the program panel only, without
            // storing it here.
            _programUI.SetUseAirGapVolume(useAirGapVolume);
        }

        /// <summary>
        /// ループ注入モードを設定する
        /// </summary>
        /// <param name="type">ループ注入モード</param>
        internal void SetLoopInjectionType(int type)
        {
            _programUI.SetLoopInjectionType(type);
        }

        /// <summary>
        /// リンスPモード情報を設定する
        /// </summary>
        /// <param name="mode">リンスPモード</param>
        internal void SetRinsePMode(MethodData.EnumRinseMode mode)
        {
            _programUI.SetRinsePMode(mode);
        }

        /// <summary>
        /// リンス容量情報を設定する
        /// </summary>
        /// <param name="rinseVolume">リンス容量</param>
        internal void SetRinseVolume(int rinseVolume)
        {
            _programUI.SetRinseVolume(rinseVolume);
        }

        /// <summary>
        /// 測定ライン内パージ容量情報を設定する
        /// </summary>
        /// <param name="purgeVolume">測定ライン内パージ容量</param>
        internal void SetMeasuringLinePurgeVolume(int purgeVolume)
        {
            _programUI.SetMeasuringLinePurgeVolume(purgeVolume);
        }
        #endregion Methods
    }
}
