/*
 * Shows a pump's module settings in a configuration panel, lets the user pick a solenoid valve and
 * edit the unit IDs, and reports whether anything changed. SetPumpConfig fills the editors from a
 * ModuleConfigData and builds the valve list through SetValveType, then clears the edit flag.
 * GetPumpConfig copies the edited values back into a ModuleConfigData. Each editor handler sets
 * _isDirty and calls the parent's FireDirtyFlag when _parentUI is set, and IsDirty combines that
 * flag with field comparisons. PumpOperationMode should be set before SetPumpConfig, because the
 * valve list and the mixing checkbox are built from it during the load.
 */
using System;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// ポンプの構成ダイアログUI
    /// </summary>
    internal partial class PumpConfigUI : ConfigBaseUI
    {
        #region 委譲定義

        /// <summary>
        /// Carries the valve model that the combo box has just selected. ChangedValveType listeners
        /// receive it on every combo value change, including changes made while SetPumpConfig loads
        /// data.
        /// </summary>
        public class ChangedSolenoidValveTypeEventArgs : EventArgs
        {
            public ChangedSolenoidValveTypeEventArgs(EnumSolenoidValveType solenoidValve)
            {
                this.SolenoidValve = solenoidValve;
            }
            public EnumSolenoidValveType SolenoidValve { get; set; }
        }
        /// <summary>
        /// 電磁弁の選択ボックスの選択が切り替わったとき発生するイベント
        /// </summary>
        public event EventHandler<ChangedSolenoidValveTypeEventArgs> ChangedValveType;
        #endregion

        #region プロパティ

        /// <summary>
        /// ポンプの動作モード。設定されているポンプの動作モードによって、一部のUIを表示しないことがある。
        /// </summary>
        internal PumpMode PumpOperationMode { get; set; }

        #endregion

        #region 変数
        /// <summary>
        /// System check settings are held from SetPumpConfig until GetPumpConfig. ValidateData
        /// checks them, and the system check dialog's result replaces this reference when that
        /// dialog closes with OK.
        /// </summary>
        private SystemCheckData _systemCheckData;

        /// <summary>
        /// 参照モードかどうか。
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// 編集したかどうか。
        /// </summary>
        private bool _isDirty = false;

        /// <summary>
        /// 親ダイアログUI
        /// </summary>
        internal ConfigUI _parentUI = null;

        /// <summary>
        /// Pump model from the last SetPumpConfig. It is handed to the system check data through
        /// SetPumpType before the system check dialog opens.
        /// </summary>
        private EnumPumpType _pumpType;

        #endregion

        #region 関数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PumpConfigUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ポンプの構成ダイアログの内容を設定します。
        /// </summary>
        /// <param name="data"></param>
        internal void SetPumpConfig(ModuleConfigData data)
        {
            _pumpType = data.Model;
            this._ultraTextModel.Text = data.ModelName;
            this._ultraTextPort.Text = data.ModulePortName;
            this._ultraTextSerialNumber.Text = data.SerialNumber;
            // The serial number can be typed only when the loaded value is null or empty. Once a
            // value exists the editor is locked, and GetPumpConfig then leaves data.SerialNumber
            // untouched.
            this._ultraTextSerialNumber.ReadOnly = !string.IsNullOrEmpty(data.SerialNumber);
            this._ultraTextRomVersion.Text = data.ROMVersion;
            this._ultraTextUnitID.Text = data.UnitID;

            // The valve serial number and unit ID come from ValveConfig only when a valve model is
            // recorded. Otherwise both editors are emptied, so text from an earlier load does not
            // remain.
            if (data.Valve_Model != EnumSolenoidValveType.None)
            {
                this._ultraTextValveSerialNumber.Text = data.ValveConfig.SerialNumber;
                this._ultraTextValveUnitID.Text = data.ValveConfig.UnitID;
            }
            else
            {
                this._ultraTextValveSerialNumber.Text = "";
                this._ultraTextValveUnitID.Text = "";
            }

            //コンボボックスの選択を設定
            if (IsEnableMobilePhaseSetting(data.Model))
            {
                // Only an LC30AD pump shows the mixing checkbox with its stored state. For other
                // models the checkbox is hidden and forced to unchecked, and GetPumpConfig then
                // writes that back as false.
                _ultraCheckMobilePhaseMixing.Visible = true;
                _ultraCheckMobilePhaseMixing.Checked = data.ValveConfig.MobilePhaseMixingEnabled;
            }
            else
            {
                _ultraCheckMobilePhaseMixing.Visible = false;
                _ultraCheckMobilePhaseMixing.Checked = false;
            }

            // Setting the combo value raises _ultraComboValveType_ValueChanged. That handler marks
            // the panel dirty, notifies the parent and raises ChangedValveType, as do the text
            // assignments above; the flag is cleared below, so loading data is not an edit.
            this.SetValveType(data.ValveInstalled, data.FlowChannelValve, data.ValveConfig.Model);

            // The system check settings are taken as loaded. Only the dialog opened from the
            // system check button replaces them.
            _systemCheckData = data.SystemCheckConfig;

            _isDirty = false;
        }

        /// <summary>
        /// 移動相混合をチェックできるかを判定します
        /// </summary>
        /// <param name="model"></param>
        /// <returns>移動相混合設定ができる場合 true</returns>
        private bool IsEnableMobilePhaseSetting(EnumPumpType model)
        {
            // For example, an LC30AD pump returns true and the mixing checkbox is shown. Any other
            // model reaches default and returns false.
            bool isEnable = false;
            switch (model)
            {
                case EnumPumpType.LC30AD:
                    //低圧四元はチェック可能
                    isEnable = true;
                    break;
                default:
                    //これまでのポンプではチェック不可
                    isEnable = false;
                    break;
            }
            return isEnable;
        }


        /// <summary>
        /// ダイアログUIからポンプの構成ダイアログの内容を取得します。
        /// </summary>
        /// <param name="data"></param>
        internal void GetPumpConfig(ref ModuleConfigData data)
        {
            //シリアル番号が編集可能ならば取得する
            if (this._ultraTextSerialNumber.ReadOnly == false)
                data.SerialNumber = this._ultraTextSerialNumber.Text;
            data.UnitID = this._ultraTextUnitID.Text;
            // The selected item's data value is the EnumSolenoidValveType. It is read without a
            // null check, so the combo must have a selection when this runs.
            EnumSolenoidValveType model = (EnumSolenoidValveType)(this._ultraComboValveType.SelectedItem.DataValue);
            // ValveInstalled follows the selection: None means no valve, and any other model means
            // a valve is installed.
            if (model == EnumSolenoidValveType.None)
            {
                data.ValveInstalled = false;
            }
            else
            {
                data.ValveInstalled = true;
            }
            data.ValveConfig.Model = model;
            // The mixing flag is stored for every valve model, even when the checkbox is disabled
            // or hidden.
            data.ValveConfig.MobilePhaseMixingEnabled = _ultraCheckMobilePhaseMixing.Checked;
            data.ValveConfig.SerialNumber = this._ultraTextValveSerialNumber.Text;
            data.ValveConfig.UnitID = this._ultraTextValveUnitID.Text;

            data.SystemCheckConfig = _systemCheckData;
        }

        /// <summary>
        /// ダイアログUIからポンプの構成ダイアログの内容を取得し内容をチェックします。
        /// </summary>
        /// <returns>チェック結果を返します。</returns>
        internal bool ValidateData()
        {
            bool isSuccess = true;
            // Hands the stored total delivered volume to the system check data's own validation.
            _systemCheckData.ValidateData(_systemCheckData.TotalDeliveredVolume);
            return isSuccess;
        }

        /// <summary>
        /// ポンプの構成ダイアログの内容が編集されたかどうかを取得します。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal bool IsDirty(ModuleConfigData data)
        {
            // The checks run in order and the first match decides. Read-only mode never reports
            // edits. Next, the flag set by any handler wins. Then the unit ID is compared with the
            // loaded data, and last the valve fields.
            if (_isReadOnly)
            {
                return false;
            }
            else if (_isDirty)
            {
                return true;
            }
            else if (this._ultraTextUnitID.Text != data.UnitID)
            {
                return true;
            }
            else
            {
                EnumSolenoidValveType model = (EnumSolenoidValveType)(this._ultraComboValveType.SelectedItem.DataValue);
                if (model == EnumSolenoidValveType.None)
                {
                    // With None selected, the panel differs only if the data still records an
                    // installed valve.
                    if (data.ValveInstalled)
                    {
                        return true;
                    }
                }
                else
                {
                    // Choosing a model when the data has no valve, or no ValveConfig, counts as an
                    // edit before any field is compared.
                    if (data.ValveInstalled == false || data.ValveConfig == null)
                    {
                        return true;
                    }
                    else if (model != data.ValveConfig.Model
                        || this._ultraTextValveSerialNumber.Text != data.ValveConfig.SerialNumber
                        || this._ultraTextValveUnitID.Text != data.ValveConfig.UnitID)
                    {
                        return true;
                    }

                    //移動相混合に対応した電磁弁の場合
                    if (model == EnumSolenoidValveType.LPGEUnit
                        || model == EnumSolenoidValveType.FCV10AL
                        || model == EnumSolenoidValveType.FCV10ALvp)
                    {
                        //移動相混合にチェックしている/していないに変わった場合
                        if (_ultraCheckMobilePhaseMixing.Checked != data.ValveConfig.MobilePhaseMixingEnabled)
                        {
                            return true;
                        }
                    }
                   
                }
            }
            // This is reached when nothing differs. For example, with FCV11AL selected and the
            // same serial number and unit ID as the data, the result is false even if the mixing
            // checkbox differs, because that model is outside the mixing group.
            return false;
        }

        /// <summary>
        /// 参照モードに設定します。
        /// </summary>
        /// <param name="isReadOnly"></param>
        internal void SetReadOnlyMode(bool isReadOnly)
        {
            // Locks the unit ID, valve type and valve editors. The main serial number keeps the
            // lock set by SetPumpConfig. The mixing checkbox is held by
            // _ultraCheckMobilePhaseMixing_ValidateCheckState instead of by a ReadOnly property.
            this._isReadOnly = isReadOnly;
            this._ultraTextUnitID.ReadOnly = _isReadOnly;
            this._ultraComboValveType.ReadOnly = _isReadOnly;
            this._ultraTextValveSerialNumber.ReadOnly = _isReadOnly;
            this._ultraTextValveUnitID.ReadOnly = _isReadOnly;
        }
        #region 電磁弁関連のメソッド

        /// <summary>
        /// ポンプの構成ダイアログの電磁弁の情報を設定します。
        /// </summary>
        /// <param name="isIntalledValve"></param>
        /// <param name="flowChannelValveType"></param>
        /// <param name="solenoidValveModel"></param>
        private void SetValveType(bool isIntalledValve, EnumFlowChannelValveType flowChannelValveType, EnumSolenoidValveType solenoidValveModel)
        {
            // The list is rebuilt on every load, so the previous choices are cleared before the
            // stored model is selected.
            CreateValveComboBox(flowChannelValveType);

            if (isIntalledValve == true)
            {
                this._ultraComboValveType.Value = solenoidValveModel;
            }
            else
            {
                // Without an installed valve, modes other than LPGE select None. LPGE mode has no
                // None item, so the first valve in the list is selected instead.
                if (this.PumpOperationMode != Calvetix.BELRARO.CBM20A.CommonData.PumpMode.LPGE)
                {
                    this._ultraComboValveType.Value = EnumSolenoidValveType.None;
                }
                else
                {
                    this._ultraComboValveType.SelectedIndex = 0;
                }
            }

            UpdateMobilePhaseEnabled();
        }
        /// <summary>
        /// 電磁弁の選択肢を作成します。
        /// </summary>
        /// <param name="flowChannelValveType"></param>
        private void CreateValveComboBox(EnumFlowChannelValveType flowChannelValveType)
        {
            this._ultraComboValveType.Items.Clear();

            // None is offered only outside LPGE mode, so in LPGE mode None cannot be selected.
            if (this.PumpOperationMode != Calvetix.BELRARO.CBM20A.CommonData.PumpMode.LPGE)
            {
                this._ultraComboValveType.Items.Add(EnumSolenoidValveType.None, GetValveText(EnumSolenoidValveType.None));
            }

            // For example, FcvType1 outside LPGE mode gives None, LPGEUnit, FCV10AL and FCV10ALvp.
            // FcvType2 gives None plus FCV11AL, FCV11ALS, FCV15AL and RSV30A. FcvType0 or any
            // other value leaves only None, or an empty list in LPGE mode.
            switch (flowChannelValveType)
            {
                case EnumFlowChannelValveType.FcvType1:
                    this._ultraComboValveType.Items.Add(EnumSolenoidValveType.LPGEUnit, GetValveText(EnumSolenoidValveType.LPGEUnit));
                    this._ultraComboValveType.Items.Add(EnumSolenoidValveType.FCV10AL, GetValveText(EnumSolenoidValveType.FCV10AL));
                    this._ultraComboValveType.Items.Add(EnumSolenoidValveType.FCV10ALvp, GetValveText(EnumSolenoidValveType.FCV10ALvp));
                    break;
                case EnumFlowChannelValveType.FcvType2:
                    this._ultraComboValveType.Items.Add(EnumSolenoidValveType.FCV11AL, GetValveText(EnumSolenoidValveType.FCV11AL));
                    this._ultraComboValveType.Items.Add(EnumSolenoidValveType.FCV11ALS, GetValveText(EnumSolenoidValveType.FCV11ALS));
                    this._ultraComboValveType.Items.Add(EnumSolenoidValveType.FCV15AL, GetValveText(EnumSolenoidValveType.FCV15AL));
                    this._ultraComboValveType.Items.Add(EnumSolenoidValveType.RSV30A, GetValveText(EnumSolenoidValveType.RSV30A));
                    break;
                case EnumFlowChannelValveType.FcvType0:
                default:
                    break;
            }
        }

        /// <summary>
        /// 電磁弁の選択枝にわたす文字列をリソースから取得します
        /// </summary>
        /// <param name="solenoidValveModel"></param>
        /// <returns></returns>
        private string  GetValveText(EnumSolenoidValveType solenoidValveModel)
        {
            // Delegates to PumpCommonMethod for the item's display text.
            return PumpCommonMethod.GetSolenoidValveText(solenoidValveModel);
        }

        /// <summary>
        /// 移動相混合ボタンのEnable/Disableを変更する
        /// </summary>
        private void UpdateMobilePhaseEnabled()
        {
            // In LPGE mode the checkbox is hidden, and the method returns before the selection is
            // read.
            if (this.PumpOperationMode == Calvetix.BELRARO.CBM20A.CommonData.PumpMode.LPGE)
            {
                _ultraCheckMobilePhaseMixing.Visible = false;
                return;
            }
            //選択可能な電磁弁かの判定
            EnumSolenoidValveType model = (EnumSolenoidValveType)(this._ultraComboValveType.SelectedItem.DataValue);
            // Only LPGEUnit, FCV10AL and FCV10ALvp enable the checkbox. IsDirty compares the
            // mixing state for the same three models.
            if (model == EnumSolenoidValveType.LPGEUnit
                || model == EnumSolenoidValveType.FCV10AL
                || model == EnumSolenoidValveType.FCV10ALvp)
            {
                this._ultraCheckMobilePhaseMixing.Enabled = true;
            }
            else
            {
                this._ultraCheckMobilePhaseMixing.Enabled = false;
            }
        }
        #endregion

        #endregion

        #region イベント処理

        /// <summary>
        /// UIの値が変わった時に発生する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraComboValveType_ValueChanged(object sender, EventArgs e)
        {
            _isDirty = true;
            UpdateMobilePhaseEnabled();

            EnumSolenoidValveType model = (EnumSolenoidValveType)(this._ultraComboValveType.SelectedItem.DataValue);

            // With None selected, the valve serial number and unit ID editors are disabled. Their
            // text stays as it was, and GetPumpConfig still copies it.
            this._ultraTextValveSerialNumber.Enabled = !(model == EnumSolenoidValveType.None);
            this._ultraTextValveUnitID.Enabled = !(model == EnumSolenoidValveType.None);

            if (_parentUI != null)
            {
                _parentUI.FireDirtyFlag();
            }

            // ポンプの部品種類が切り替わったことを通知する
            if (ChangedValveType != null)
            {
                // Listeners get the model read above, after the checkbox and the valve editors
                // have been updated.
                ChangedValveType(this, new ChangedSolenoidValveTypeEventArgs(model));
            }

        }

        /// <summary>
        /// システムチェックボタンを押した時に発生する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraButtonSystemCheck_Click(object sender, EventArgs e)
        {
            // A new dialog view is created on each click. The pump type is set on the stored data
            // before the data is handed to the view.
            SystemCheckUI uiSystemCheck = new SystemCheckUI();
            _systemCheckData.SetPumpType(this._pumpType);
            uiSystemCheck.SetData(_systemCheckData);
            // Read-only mode is passed through to the dialog.
            DialogResult result = Calvetix.BELRARO.CBM20A.CommonUI.SystemCheckFrameUI.ShowSystemCheckUI(
                    uiSystemCheck,
                    CommonData.Resources.ComponentName.PUMP,
                    this._isReadOnly);
            if (result == DialogResult.OK)
            {
                // OKしたら編集を反映
                SystemCheckData systemCheckData = null;
                // On OK, the dialog's data replaces the stored settings even when the dialog
                // reports no edits. Only the dirty flag and the parent notification depend on
                // IsDirty.
                uiSystemCheck.GetData(out systemCheckData);
                if (uiSystemCheck.IsDirty() == true)
                {
                    _isDirty = true;
                    if (this._parentUI != null)
                    {
                        this._parentUI.FireDirtyFlag();
                    }
                }
                _systemCheckData = systemCheckData;
            }
        }
        #endregion

        /// <summary>
        /// 移動相混合チェック操作時の挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckMobilePhaseMixing_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // Only when a parent is set and read-only mode is on, the requested state is replaced
            // by the current one, so clicks leave the checkbox unchanged.
            if (this._parentUI != null)
            {
                if (_isReadOnly)
                {
                    e.NewCheckState = this._ultraCheckMobilePhaseMixing.CheckState;
                }
            }
        }

        /// <summary>
        /// 移動相混合チェック変更時の挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckMobilePhaseMixing_CheckedChanged(object sender, EventArgs e)
        {
            // Any change to the checked state sets the flag, including the one made by
            // SetPumpConfig, which clears it again when the load ends.
            _isDirty = true;
            if (this._parentUI != null)
            {
                this._parentUI.FireDirtyFlag();
            }
        }

        /// <summary>
        /// 編集されたときに発生する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Editor_ValueChanged(object sender, System.EventArgs e)
        {
            // Shared by the unit ID, serial number, valve serial number and valve unit ID editors.
            // Any text change marks the panel as edited and tells the parent.
            _isDirty = true;
            if (this._parentUI != null)
            {
                this._parentUI.FireDirtyFlag();
            }
        }
    }
}
