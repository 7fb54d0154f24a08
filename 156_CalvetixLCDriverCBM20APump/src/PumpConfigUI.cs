/*
 * A Windows Forms control that shows one pump module's configuration and lets the user edit its
 * unit ID, its valve settings and, while the serial number is still empty, that serial number.
 * SetPumpConfig loads a ModuleConfigData into the editors and rebuilds the valve combo from the
 * flow-channel valve type, the system type string and the pump model. GetPumpConfig writes the
 * editable values back into the caller's data. Every editor, the combo, the check box and an
 * accepted system-check dialog set the shared _isDirty flag and notify the parent; IsDirty
 * combines that flag with a field-by-field comparison. Call SetSystemType and set
 * EnumComponentType before loading, and load before reading data back, asking IsDirty or opening
 * the system check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// 構成設定UI:ポンプ
    /// </summary>
    internal class PumpConfigUI : ConfigBaseUI
    {
        /// <summary>
        /// Null until SetPumpConfig runs; the system-check dialog replaces it when closed with OK,
        /// and GetPumpConfig hands it back to the caller, so ValidateData and the system-check
        /// button need a prior load.
        /// </summary>
        private SystemCheckData _systemCheckData;
        /// <summary>
        /// Set only by SetReadOnlyMode. While true, IsDirty returns false, and the mixing check box
        /// refuses state changes if a parent is attached.
        /// </summary>
        private bool _isReadOnly = false;
        private bool _isDirty = false;
        /// <summary>
        /// 親画面参照
        /// </summary>
        internal ConfigUI _parentUI;
        /// <summary>
        /// Pump model from the last load. It decides the FCV11AL label and whether RSV30A is
        /// offered, and it is passed into the system-check data before the dialog opens.
        /// </summary>
        private EnumPumpType _pumpType;

        /// <summary>
        /// 構成設定モジュールの種類
        /// </summary>
        internal EnumComponentID EnumComponentType { get; set; }

        #region イベント
        /// <summary>
        /// 電磁弁タイプ変更イベント
        /// </summary>
        public event EventHandler<ChangedSolenoidValveTypeEventArgs> ChangedValveType;

        /// <summary>
        /// 電磁弁タイプ変更イベント引数
        /// </summary>
        public class ChangedSolenoidValveTypeEventArgs : EventArgs
        {
            /// <summary>
            /// 電磁弁タイプ
            /// </summary>
            public EnumSolenoidValveModel SolenoidValve { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="solenoidValve"></param>
            public ChangedSolenoidValveTypeEventArgs(EnumSolenoidValveModel solenoidValve)
            {
                this.SolenoidValve = solenoidValve;
            }
        }
        #endregion

        #region コントロール

        /// <summary>
        /// Designer container; the valve-type data source is created with it, so disposing it
        /// disposes that source.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region ポンプ
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextModel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextPort;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRomVersion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextUnitID;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource _ultraDataSourceValveType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckMobilePhaseMixing;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveSerialNumber;
        private Infragistics.Win.Misc.UltraButton _ultraButtonSystemCheck;
        /// <summary>
        /// Items carry an EnumSolenoidValveModel as DataValue; the code casts
        /// SelectedItem.DataValue back to that enum in several places.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboValveType;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBox;
        #endregion

        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PumpConfigUI()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// データ情報更新
        /// </summary>
        /// <param name="data"></param>
        internal void SetPumpConfig(ModuleConfigData data)
        {
            // Stored before SetValveType runs because CreateValveComboBox chooses entries by
            // _pumpType.
            this._pumpType = data.Model;
            // Each Text assignment raises Editor_ValueChanged and sets _isDirty; the flag is
            // cleared again at the end of this method.
            this._ultraTextModel.Text = data.ModelName;
            this._ultraTextPort.Text = data.ModulePortName;
            this._ultraTextSerialNumber.Text = data.SerialNumber;
            //シリアルナンバーはnull,EMPTY、スペースの場合は編集可能で保存時保存。
            //nullでない場合に保存しない
            _ultraTextSerialNumber.ReadOnly = !string.IsNullOrEmpty(data.SerialNumber);
            this._ultraTextRomVersion.Text = data.ROMVersion;
            this._ultraTextUnitID.Text = data.UnitID;
            // Valve serial number and unit ID come from ValveConfig only when a valve model is
            // set; otherwise the fields are emptied, replacing values left from an earlier load.
            if (data.Valve_Model != EnumSolenoidValveModel.None)
            {
                this._ultraTextValveSerialNumber.Text = data.ValveConfig.SerialNumber;
                this._ultraTextValveUnitID.Text = data.ValveConfig.UnitID;
            }
            else
            {
                this._ultraTextValveSerialNumber.Text = "";
                this._ultraTextValveUnitID.Text = "";
            }

            ////混合/フュージョン有効設定
            if (IsEnableMobilePhaseSetting(data.Model))
            {
                this._ultraCheckMobilePhaseMixing.Visible = true;
                _ultraCheckMobilePhaseMixing.Checked = data.ValveConfig.MobilePhaseMixingEnabled;
            }
            else
            {
                this._ultraCheckMobilePhaseMixing.Visible = false;
                _ultraCheckMobilePhaseMixing.Checked = false;
            }

            ////コンボボックスの作成、値設定
            SetValveType(data.ValveInstalled, data.FlowChannelValve, data.ValveConfig.Model);

            //システムチェック情報
            this._systemCheckData = data.SystemCheckConfig;

            // Loading sets editor, check-box and combo values from code; that is not a user change.
            this._isDirty = false;
        }

        /// <summary>
        /// True only for LC30AD and LC30AD_OEM2; every other model falls through to false.
        /// </summary>
        private bool IsEnableMobilePhaseSetting(EnumPumpType model)
        {
            switch (model)
            {
                case EnumPumpType.LC30AD:
                case EnumPumpType.LC30AD_OEM2:
                    return true;
                default:
                    return false;
            }
        }

        #endregion

        #region データ取得

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="data"></param>
        internal void GetPumpConfig(ref ModuleConfigData data)
        {
            // The editor is editable only if the loaded serial number was null or empty, so a
            // serial number that already exists is never overwritten.
            if (!_ultraTextSerialNumber.ReadOnly)
            {
                data.SerialNumber = this._ultraTextSerialNumber.Text;
            }
            data.UnitID = this._ultraTextUnitID.Text;

            // Relies on the combo having a selected item, which SetValveType sets while loading.
            EnumSolenoidValveModel solenoidValveModel = (EnumSolenoidValveModel)_ultraComboValveType.SelectedItem.DataValue;

            // Example: choosing None gives ValveInstalled false, while choosing FCV11AL gives
            // true. Model is stored in both cases, so None is also written into ValveConfig.
            if (solenoidValveModel == EnumSolenoidValveModel.None)
            {
                data.ValveInstalled = false;
            }
            else
            {
                data.ValveInstalled = true;
            }
            data.ValveConfig.Model = solenoidValveModel;

            // Written whatever the check box's visibility or enabled state, so a hidden, unchecked
            // box stores false.
            data.ValveConfig.MobilePhaseMixingEnabled = this._ultraCheckMobilePhaseMixing.Checked;
            data.ValveConfig.SerialNumber = this._ultraTextValveSerialNumber.Text;
            data.ValveConfig.UnitID = this._ultraTextValveUnitID.Text;

            //システムチェック情報
            data.SystemCheckConfig = _systemCheckData;
        }

        /// <summary>
        /// データの相関チェック
        /// </summary>
        /// <returns>有効である場合はTrue,無効である場合はFalse</returns>
        internal bool ValidateData()
        {
            // The value returned stays true; checking the delivered-volume total is left to the
            // system-check data's own ValidateData.
            bool isValid = true;

            //積算値チェック
            _systemCheckData.ValidateData(_systemCheckData.TotalDeliveredVolume);

            return isValid;
        }
        #endregion

        #region It changed "IsDirtyMethod". [time:2014/10/19]
        /// <summary>
        /// 変更状態の判定
        /// </summary>
        /// <returns>変更されている場合True, されていない場合False</returns>
        internal bool IsDirty(ModuleConfigData data)
        {
            // Read-only mode wins over everything, including a flag set before the mode was turned
            // on.
            if (_isReadOnly) return false;
            // _isDirty is set by any editor, combo or check-box change and by a system-check
            // dialog that reports changes. Only SetPumpConfig clears it, so once set, every
            // later call returns true until the next load.
            if (_isDirty) return true;

            //Unit ID
            if (this._ultraTextUnitID.Text != data.UnitID)
            {
                return true;
            }

            // Compares the screen with the given data in a fixed order: unit ID, valve present or
            // absent, then valve model, serial number and unit ID, then the mixing flag. The first
            // difference returns true. The pump serial number is not compared here; its edits
            // count only through _isDirty.
            EnumSolenoidValveModel solenoidValveModel = (EnumSolenoidValveModel)_ultraComboValveType.SelectedItem.DataValue;

            if (solenoidValveModel == EnumSolenoidValveModel.None)
            {
                //Valve の設定→未設定
                if (data.ValveInstalled)
                {
                    return true;
                }
            }
            else
            {
                //Valve の未設定→設定
                if (data.ValveInstalled == false || data.ValveConfig == null)
                {
                    return true;
                }
                else if (solenoidValveModel != data.ValveConfig.Model
                    || this._ultraTextValveSerialNumber.Text != data.ValveConfig.SerialNumber
                    || this._ultraTextValveUnitID.Text != data.ValveConfig.UnitID)
                {
                    return true;
                }

                // Mixing is compared only for LPGEUnit, FCV10AL and FCV10ALvp, the same models for
                // which UpdateMobilePhaseEnabled enables the check box. Example: FCV10AL with
                // matching serial number and unit ID, box checked but data false, returns true.
                if (solenoidValveModel == EnumSolenoidValveModel.LPGEUnit
                    || solenoidValveModel == EnumSolenoidValveModel.FCV10AL
                    || solenoidValveModel == EnumSolenoidValveModel.FCV10ALvp)
                {
                    ////混合/フュージョン有効設定
                    if (this._ultraCheckMobilePhaseMixing.Checked != data.ValveConfig.MobilePhaseMixingEnabled)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region **ReadOnlyMode**
        /// <summary>
        /// リードオンリーモードの設定
        /// </summary>
        /// <param name="isReadOnly">リードオンリー</param>
        internal void SetReadOnlyMode(bool isReadOnly)
        {
            // Model, port and ROM version are read-only from the designer. The pump serial
            // number's lock is set while loading, not here, and the mixing check box is held
            // through ValidateCheckState.
            this._isReadOnly = isReadOnly;

            this._ultraTextUnitID.ReadOnly = this._isReadOnly;
            this._ultraComboValveType.ReadOnly = this._isReadOnly;
            this._ultraTextValveSerialNumber.ReadOnly = this._isReadOnly;
            this._ultraTextValveUnitID.ReadOnly = this._isReadOnly;
        }
        #endregion

        #region 電磁弁関連

        #region 電磁弁タイプ設定
        /// <summary>
        /// 電磁弁タイプの項目作成
        /// </summary>
        /// <param name="isIntalledValve"></param>
        /// <param name="flowChannelValveType"></param>
        /// <param name="solenoidValveModel"></param>
        private void SetValveType(bool isIntalledValve, EnumFcvType flowChannelValveType, EnumSolenoidValveModel solenoidValveModel)
        {
            //コンボボックスにアイテムを追加
            this.CreateValveComboBox(flowChannelValveType);

            // Installed: the stored model is selected. Not installed: None is selected, except for
            // LPGE, whose list has no None, so the first entry is chosen. Each assignment raises
            // _ultraComboValveType_ValueChanged, including ChangedValveType.
            if (isIntalledValve)
            {
                //コンボボックスに値を設定
                this._ultraComboValveType.Value = solenoidValveModel;
            }
            else
            {
                //「未接続」項目が有る場合は
                if (EnumComponentType != EnumComponentID.LPGE)    
                {
                    //「未接続」を選択しておく
                    this._ultraComboValveType.Value = EnumSolenoidValveModel.None;
                }
                else
                {
                    //デフォルト設定
                    _ultraComboValveType.SelectedIndex = 0;
                }
            }
            //混合/フュージョンのチェック状態設定/有効無効設定
            UpdateMobilePhaseEnabled();
        }

        /// <summary>
        /// コンボボックスに電磁弁種類追加
        /// </summary>
        /// <param name="flowChannelValveType">流路切替弁機能情報</param>
        private void CreateValveComboBox(EnumFcvType flowChannelValveType)
        {
            // Cleared on each load so that reloading does not append duplicate entries.
            this._ultraComboValveType.Items.Clear();

            // None is offered only for components other than LPGE.
            if (EnumComponentType != EnumComponentID.LPGE)     
            {
                this._ultraComboValveType.Items.Add(EnumSolenoidValveModel.None, GetValveText(EnumSolenoidValveModel.None));
            }

            // FcvType0 offers LPGEUnit, FCV10AL and FCV10ALvp. FcvType1 offers FCV11AL, FCV11ALS
            // and FCV15AL, plus RSV30A for three models. Both apply only for system types
            // "CalvetixLC" or "OEM_AB"; anything else leaves only None. Example: a non-LPGE
            // component, FcvType1, "CalvetixLC" and LC20AD give None, FCV11AL, FCV11ALS, FCV15AL
            // and RSV30A.
            switch (flowChannelValveType)
            {
                //流路切り替え弁なし
                case EnumFcvType.FcvType0:
                    if (this._systemType == "CalvetixLC" || this._systemType == "OEM_AB")
                    {
                        this._ultraComboValveType.Items.Add(EnumSolenoidValveModel.LPGEUnit, GetValveText(EnumSolenoidValveModel.LPGEUnit));
                        this._ultraComboValveType.Items.Add(EnumSolenoidValveModel.FCV10AL, GetValveText(EnumSolenoidValveModel.FCV10AL));
                        this._ultraComboValveType.Items.Add(EnumSolenoidValveModel.FCV10ALvp, GetValveText(EnumSolenoidValveModel.FCV10ALvp));
                    }
                    break;
                //混合/フュージョン内蔵
                case EnumFcvType.FcvType1:
                    if (this._systemType == "CalvetixLC" || this._systemType == "OEM_AB")
                    {
                        //流路切替弁名称修正
                        if (_pumpType == EnumPumpType.LC30AD_OEM2 || _pumpType == EnumPumpType.LC20AD_OEM2 ||
                            _pumpType == EnumPumpType.LC20ADXR_OEM2)
                        {
                            // The OEM2 pump models show FCV11AL under the name in their OEM2
                            // resource strings; all other models use the common text.
                            this._ultraComboValveType.Items.Add(EnumSolenoidValveModel.FCV11AL, Resources.NamedStrings_OEM2.FCV11AL);
                        }
                        else
                        {
                            this._ultraComboValveType.Items.Add(EnumSolenoidValveModel.FCV11AL, GetValveText(EnumSolenoidValveModel.FCV11AL));
                        }
                        this._ultraComboValveType.Items.Add(EnumSolenoidValveModel.FCV11ALS, GetValveText(EnumSolenoidValveModel.FCV11ALS));
                        this._ultraComboValveType.Items.Add(EnumSolenoidValveModel.FCV15AL, GetValveText(EnumSolenoidValveModel.FCV15AL));

                        if (_pumpType == EnumPumpType.LC30AD || _pumpType == EnumPumpType.LC30AD_OEM2 || _pumpType == EnumPumpType.LC20AD)
                        {
                            ////混合/フュージョン、中圧バルブが用意されているのはLC-2Dのみ
                            this._ultraComboValveType.Items.Add(EnumSolenoidValveModel.RSV30A, GetValveText(EnumSolenoidValveModel.RSV30A));
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 電磁弁Model→文字列化
        /// </summary>
        /// <param name="solenoidValveModel"></param>
        /// <returns></returns>
        private string GetValveText(EnumSolenoidValveModel solenoidValveModel)
        {
            // All valve names except the OEM2 FCV11AL label come from this shared helper.
            return PumpCommonMethod.GetSolenoidValveText(solenoidValveModel);
        }
        #endregion

        #region 混合/フュージョン項目設定
        /// <summary>
        /// 混合/フュージョンのチェック状態設定/有効無効設定
        /// </summary>
        private void UpdateMobilePhaseEnabled()
        {
            // Returns before reading the combo, so for LPGE the check box's Enabled state is left
            // unchanged.
            if (EnumComponentType == EnumComponentID.LPGE) 
            {
                this._ultraCheckMobilePhaseMixing.Visible = false;
                return;
            }

            ////セットされた電磁弁により、混合/フュージョンのON/OFFを変更する
            EnumSolenoidValveModel solenoidValveModel = (EnumSolenoidValveModel)_ultraComboValveType.SelectedItem.DataValue;

            /////電磁弁種類により項目のEnable制御
            if (solenoidValveModel == EnumSolenoidValveModel.LPGEUnit
                || solenoidValveModel == EnumSolenoidValveModel.FCV10AL
                || solenoidValveModel == EnumSolenoidValveModel.FCV10ALvp)
            {
                // Only the three models that support mixing enable the box. Disabling it for other
                // models does not reset Checked, which GetPumpConfig still writes back.
                this._ultraCheckMobilePhaseMixing.Enabled = true;
            }
            else
            {
                //通常時はチェックボックスを無効にしておく
                this._ultraCheckMobilePhaseMixing.Enabled = false;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// システムタイプ設定
        /// </summary>
        /// <param name="systemType"></param>
        public void SetSystemType(string systemType)
        {
            // Read while the combo is built and passed to the system-check dialog, so it should be
            // set before SetPumpConfig.
            this._systemType = systemType;
        }

        #region イベント
        /// <summary>
        /// 電磁弁コンボボックス値変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraComboValveType_ValueChanged(object sender, System.EventArgs e)
        {
            // Runs for user selections and for the assignments made in SetValveType while loading;
            // the flag set then is cleared by SetPumpConfig.
            _isDirty = true;

            //混合/フュージョンON/OFF
            UpdateMobilePhaseEnabled();
            //使用有無で入力整備
            EnumSolenoidValveModel val = (EnumSolenoidValveModel)_ultraComboValveType.SelectedItem.DataValue;
            // With None selected, the valve serial number and unit ID editors are disabled, but
            // their text is kept and GetPumpConfig still writes it back.
            _ultraTextValveSerialNumber.Enabled = val != EnumSolenoidValveModel.None;
            _ultraTextValveUnitID.Enabled = val != EnumSolenoidValveModel.None;

            if (_parentUI != null)
            {
                _parentUI.FireDirtyFlag();
            }

            // Raised after the parent has been told about the change, carrying the selection that
            // was just read.
            if (ChangedValveType != null)
            {
                ChangedValveType(this, new ChangedSolenoidValveTypeEventArgs(val));
            }
        }

        /// <summary>
        /// システムチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraButtonSystemCheck_Click(object sender, EventArgs e)
        {
            // A new dialog is made on each click. The pump type is written into the current
            // system-check data before the dialog gets it, and that happens even if the dialog is
            // cancelled.
            SystemCheckUI systemCheckUI = new SystemCheckUI();
            systemCheckUI.SetSystemType(this._systemType);
            this._systemCheckData.SetPumpType(this._pumpType);
            systemCheckUI.SetData(this._systemCheckData);

            //システムチェック画面の表示
            DialogResult result = SystemCheckFrameUI.ShowSystemCheckUI(systemCheckUI, Calvetix.LCDriver.CommonData.Resources.ComponentName.PUMP, this._isReadOnly);

            //システムチェック結果のチェック
            if (result == DialogResult.OK)
            {
                // On OK the stored data is replaced even when nothing changed, but the control is
                // marked dirty only if the dialog reports changes.
                SystemCheckData sysCheckData;
                systemCheckUI.GetData(out sysCheckData);

                this._systemCheckData = sysCheckData;

                if (systemCheckUI.IsDirty())
                {
                    this._isDirty = true;

                    if (_parentUI != null)
                    {
                        _parentUI.FireDirtyFlag();
                    }
                }
            }
        }

        /// <summary>
        /// 混合/フュージョンの使用有無の値検証
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckMobilePhaseMixing_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // In read-only mode with a parent attached, the requested state is replaced by the
            // current one, so clicks do not change the box.
            if (_parentUI != null)
            {
                if (_isReadOnly)
                {
                    e.NewCheckState = _ultraCheckMobilePhaseMixing.CheckState;
                }
            }
        }

        /// <summary>
        /// 混合/フュージョンの使用有無の変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckMobilePhaseMixing_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked from code also lands here and sets the flag; SetPumpConfig clears it
            // again at its end.
            _isDirty = true;

            if (_parentUI != null)
            {
                _parentUI.FireDirtyFlag();
            }
        }

        /// <summary>
        /// Shared by the pump serial number, unit ID, valve serial number and valve unit ID
        /// editors, so an edit in any of them marks the control changed and notifies the parent.
        /// </summary>
        private void Editor_ValueChanged(object sender, EventArgs e)
        {
            _isDirty = true;

            if (_parentUI != null)
            {
                _parentUI.FireDirtyFlag();
            }
        }
        #endregion

        #region デザイナー生成コード
        /// <summary>
        /// 使用中のリソースの破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the designer container also releases the components created with it, such
            // as the valve-type data source.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelModel;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPort;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSerialNumber;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRomVersion;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelUnitLabel;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel1;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel2;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PumpConfigUI));
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this._ultraComboValveType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraTextValveUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraCheckMobilePhaseMixing = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraTextValveSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraDataSourceValveType = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this._ultraTextModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextRomVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraButtonSystemCheck = new Infragistics.Win.Misc.UltraButton();
            this._ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            _ultraLabelModel = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPort = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRomVersion = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelUnitLabel = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckMobilePhaseMixing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraDataSourceValveType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).BeginInit();
            this._ultraGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelCommon
            // 
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextRomVersion);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextPort);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextSerialNumber);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelRomVersion);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelUnitLabel);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelPort);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelSerialNumber);
            resources.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");
            // 
            // _ultraPanelGeneral
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraGroupBox);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraButtonSystemCheck);
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            // 
            // _ultraLabelModel
            // 
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelModel.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelModel, "_ultraLabelModel");
            _ultraLabelModel.Name = "_ultraLabelModel";
            // 
            // _ultraLabelPort
            // 
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelPort.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelPort, "_ultraLabelPort");
            _ultraLabelPort.Name = "_ultraLabelPort";
            // 
            // _ultraLabelSerialNumber
            // 
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelSerialNumber.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelSerialNumber, "_ultraLabelSerialNumber");
            _ultraLabelSerialNumber.Name = "_ultraLabelSerialNumber";
            // 
            // _ultraLabelRomVersion
            // 
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelRomVersion.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelRomVersion, "_ultraLabelRomVersion");
            _ultraLabelRomVersion.Name = "_ultraLabelRomVersion";
            // 
            // _ultraLabelUnitLabel
            // 
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelUnitLabel.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelUnitLabel, "_ultraLabelUnitLabel");
            _ultraLabelUnitLabel.Name = "_ultraLabelUnitLabel";
            // 
            // ultraLabel1
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            ultraLabel1.Appearance = appearance11;
            resources.ApplyResources(ultraLabel1, "ultraLabel1");
            ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            ultraLabel2.Appearance = appearance9;
            resources.ApplyResources(ultraLabel2, "ultraLabel2");
            ultraLabel2.Name = "ultraLabel2";
            // 
            // _ultraComboValveType
            // 
            this._ultraComboValveType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboValveType, "_ultraComboValveType");
            this._ultraComboValveType.Name = "_ultraComboValveType";
            this._ultraComboValveType.ValueChanged += new System.EventHandler(this._ultraComboValveType_ValueChanged);
            // 
            // _ultraTextValveUnitID
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextValveUnitID.Appearance = appearance6;
            resources.ApplyResources(this._ultraTextValveUnitID, "_ultraTextValveUnitID");
            this._ultraTextValveUnitID.MaxLength = 15;
            this._ultraTextValveUnitID.Name = "_ultraTextValveUnitID";
            this._ultraTextValveUnitID.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
            // 
            // _ultraCheckMobilePhaseMixing
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckMobilePhaseMixing.Appearance = appearance7;
            resources.ApplyResources(this._ultraCheckMobilePhaseMixing, "_ultraCheckMobilePhaseMixing");
            this._ultraCheckMobilePhaseMixing.Name = "_ultraCheckMobilePhaseMixing";
            this._ultraCheckMobilePhaseMixing.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckMobilePhaseMixing_ValidateCheckState);
            this._ultraCheckMobilePhaseMixing.CheckedChanged += new System.EventHandler(this._ultraCheckMobilePhaseMixing_CheckedChanged);
            // 
            // _ultraTextValveSerialNumber
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextValveSerialNumber.Appearance = appearance8;
            resources.ApplyResources(this._ultraTextValveSerialNumber, "_ultraTextValveSerialNumber");
            this._ultraTextValveSerialNumber.MaxLength = 15;
            this._ultraTextValveSerialNumber.Name = "_ultraTextValveSerialNumber";
            this._ultraTextValveSerialNumber.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
            // 
            // _ultraDataSourceValveType
            // 
            this._ultraDataSourceValveType.Band.Columns.AddRange(new object[] {
            ultraDataColumn1});
            this._ultraDataSourceValveType.Band.Key = "Valve";
            // 
            // _ultraTextModel
            // 
            resources.ApplyResources(this._ultraTextModel, "_ultraTextModel");
            this._ultraTextModel.Name = "_ultraTextModel";
            this._ultraTextModel.ReadOnly = true;
            // 
            // _ultraTextPort
            // 
            resources.ApplyResources(this._ultraTextPort, "_ultraTextPort");
            this._ultraTextPort.MaxLength = 1;
            this._ultraTextPort.Name = "_ultraTextPort";
            this._ultraTextPort.ReadOnly = true;
            // 
            // _ultraTextSerialNumber
            // 
            resources.ApplyResources(this._ultraTextSerialNumber, "_ultraTextSerialNumber");
            this._ultraTextSerialNumber.MaxLength = 15;
            this._ultraTextSerialNumber.Name = "_ultraTextSerialNumber";
            this._ultraTextSerialNumber.ReadOnly = true;
            this._ultraTextSerialNumber.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
            // 
            // _ultraTextRomVersion
            // 
            resources.ApplyResources(this._ultraTextRomVersion, "_ultraTextRomVersion");
            this._ultraTextRomVersion.MaxLength = 15;
            this._ultraTextRomVersion.Name = "_ultraTextRomVersion";
            this._ultraTextRomVersion.ReadOnly = true;
            // 
            // _ultraTextUnitID
            // 
            resources.ApplyResources(this._ultraTextUnitID, "_ultraTextUnitID");
            this._ultraTextUnitID.MaxLength = 15;
            this._ultraTextUnitID.Name = "_ultraTextUnitID";
            this._ultraTextUnitID.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
            // 
            // _ultraButtonSystemCheck
            // 
            resources.ApplyResources(this._ultraButtonSystemCheck, "_ultraButtonSystemCheck");
            this._ultraButtonSystemCheck.Name = "_ultraButtonSystemCheck";
            this._ultraButtonSystemCheck.Click += new System.EventHandler(this._ultraButtonSystemCheck_Click);
            // 
            // _ultraGroupBox
            // 
            appearance10.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this._ultraGroupBox.Appearance = appearance10;
            this._ultraGroupBox.Controls.Add(this._ultraTextValveSerialNumber);
            this._ultraGroupBox.Controls.Add(this._ultraComboValveType);
            this._ultraGroupBox.Controls.Add(this._ultraTextValveUnitID);
            this._ultraGroupBox.Controls.Add(ultraLabel2);
            this._ultraGroupBox.Controls.Add(this._ultraCheckMobilePhaseMixing);
            this._ultraGroupBox.Controls.Add(ultraLabel1);
            this._ultraGroupBox.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            resources.ApplyResources(this._ultraGroupBox, "_ultraGroupBox");
            this._ultraGroupBox.Name = "_ultraGroupBox";
            // 
            // PumpConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(535, 233);
            this.Name = "PumpConfigUI";
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ClientArea.PerformLayout();
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckMobilePhaseMixing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraDataSourceValveType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).EndInit();
            this._ultraGroupBox.ResumeLayout(false);
            this._ultraGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
