/*
 * View model for choosing a device serial number: it wraps a string setting (IIDData), offers the
 * serial numbers found for the given unit as its list of choices, and tracks validation, unsaved
 * changes and a snapshot for dialogs. Writes from the UI, Update, DisplayValue,
 * FireDependentAction and ResetToSnapShot all go through the Value setter, which validates with
 * the dependent action, passes the value to the dependency trigger, raises PropertyChanged and
 * marks the registered receiver dirty. _oldValue is the saved baseline for IsDirty and moves on a
 * successful SetDataTo and in Update. Disabling the model turns off error reporting and writing
 * back.
 */
using Calvetix.GCGenericUI;
using System.ComponentModel;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;
using System.Collections.Generic;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;

namespace Calvetix.GCDriver.GC2030UI
{
    /// <summary>
    /// シリアル番号一覧をDialogから参照するためのViewModel
    /// </summary>
    public class SerialNoViewModel : IViewModelCanSelectInputString
    {
        #region 定数・メンバー変数定義

        /// <summary>
        /// メタデータ
        /// </summary>
        private IIDMetaData _idMetaData;
        
        /// <summary>
        /// 値
        /// </summary>
        private IValueString _value;
        /// <summary>
        /// 変更前の値
        /// </summary>
        private IValueString _oldValue;
        /// <summary>
        /// スナップショット
        /// </summary>
        private IValueString _snapshot;
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private string _errorMessage;

        /// <summary>
        /// 読み取り専用か
        /// </summary>
        private bool _readOnly;
        /// <summary>
        /// 有効か
        /// </summary>
        private bool _enabled = true;

        /// <summary>
        /// 依存関係アクション
        /// </summary>
        private IDependentAction _dependentAction;
        /// <summary>
        /// 依存先トリガアクション
        /// </summary>
        private DependentActionTrigger _triggerAction = new DependentActionTrigger();
        /// <summary>
        /// 未保存状態制御
        /// </summary>
        private IUIDirtyFlagReceiver _receiver;

        /// <summary>
        /// 範囲表
        /// </summary>
        private List<KeyValuePair<string, string>> _rangeTable = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// UIのコンボボックス正式（ビューモデルからコントロールへのインターフェース）
        /// </summary>
        private IPossibleStringUIRangeUpdate _targetUI;

        /// <summary>
        /// 機器ID
        /// </summary>
        private Unit_ID _unitID;

        /// <summary>
        ///  ErrorState:エラー状態
        /// </summary>
        private bool _inError = false;

        #endregion

        #region コンストラクタ

        public SerialNoViewModel(Unit_ID unitID, IIDData idDataValue, IDependentAction dependentAction)
        {
            _idMetaData = idDataValue;
            _value = idDataValue.GetValue() as IValueString;
            // A separate copy of the current value becomes the saved baseline IsDirty compares
            // against, so a new model starts not dirty.
            _oldValue = _value.CreateChanged(_value.GetValue());

            _dependentAction = dependentAction;
            _unitID = unitID;

            GC2030OptionalSettings option = new GC2030OptionalSettings();

            //GCUSBDeviceListCreatorよりシリアル番号の一覧を取得する
            List<string> serialList;
            var listCreator = new GCUSBDeviceListCreator();
            // Demo mode comes from a new GC2030OptionalSettings; this class builds the list only
            // here.
            listCreator.GetSerialNoList(_unitID, option.DemoMode, out serialList);
            foreach (var sn in serialList)
            {
                // Each serial number serves as both key and displayed text.
                _rangeTable.Add(new KeyValuePair<string, string>(sn, sn));
            }

        }

        #endregion

        #region InterfcaceのIImplementation

        #region IViewModelString

        /// <summary>
        /// 文字列の値
        /// </summary>
        public string Value
        {
            get
            {
                // With no underlying value the getter yields an empty string and the setter only
                // flags an error.
                if (_value == null)
                {
                    return string.Empty;
                }
                return _value.GetValue();
            }
            set
            {
                if (_value == null)
                {
                    _inError = true;
                    return;
                }

                // Null means the text could not be converted; the value is left untouched and the
                // error flag set, with no notification.
                var newValue = CreateInternalValue(value);
                if (newValue == null)
                {
                    _inError = true;
                    return;
                }

                // The new value is stored even when validation fails; the message feeds the
                // IDataErrorInfo members and the error flag below.
                this._errorMessage = _dependentAction.Validate(newValue);
                this._value = newValue;
                // The new value goes to the dependency trigger before listeners are notified.
                _triggerAction.FireValidateAction(_value);

                NotifyPropertyChanged("Value");
                _inError = !string.IsNullOrEmpty(_errorMessage);

                // Dirty is judged against the baseline by comparing strings; with baseline "A",
                // setting "B" marks the receiver dirty, while setting "A" again only stops IsDirty
                // reporting true and does not clear the receiver.
                if (IsDirty && _receiver != null)
                {
                    _receiver.SetDirty();
                }
            }
        }

        #endregion 

        #region IViewModelAbstract

        /// <summary>
        /// 設定ID
        /// </summary>
        public string ID
        {
            get { return this._idMetaData.GetID(); }
        }
        /// <summary>
        /// 表示名
        /// </summary>
        public string DisplayName
        {
            get { return this._idMetaData.GetDisplayName(); }
        }

        #endregion 

        #region IViewModelIDData

        /// <summary>
        /// 手動で変更した値をIDData へ反映
        /// </summary>
        /// <param name="targetData">反映先</param>
        /// <returns>更新結果</returns>
        public EUpdateResult SetDataTo(IIDData targetData)
        {
            // A disabled setting writes nothing and still reports success.
            if (!_enabled)
            {
                return EUpdateResult.Success;
            }

            var updateResult = targetData.Update(_value);
            if (updateResult == EUpdateResult.Success)
            {
                // Only a successful write moves the baseline, so IsDirty turns false; after a
                // failed one the change stays pending.
                _oldValue = _value.CreateChanged(_value.GetValue());
            }
            return updateResult;
        }

        /// <summary>
        /// IDDataに格納された値から復元
        /// </summary>
        /// <param name="targetData">格納データ</param>
        /// <returns>更新結果</returns>
        public EUpdateResult RestoreTo(IIDData targetData)
        {
            return targetData.Update(_value);
        }

        /// <summary>
        /// 読み取り専用か
        /// </summary>
        public bool Readonly
        {
            get
            {
                // Metadata read-only status overrides the local flag: the getter reports true and
                // the setter ignores assignments.
                if (_idMetaData.IsReadonly())
                {
                    return true;
                }
                return _readOnly;
            }
            set
            {
                if (_idMetaData.IsReadonly())
                {
                    return;
                }
                this._readOnly = value;
                NotifyPropertyChanged("Readonly");
            }
        }

        /// <summary>
        /// ユーザーは変更できるか
        /// 無効の場合、エラー判定を行わない
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                // Disabled models report no error state and are skipped by SetDataTo.
                _enabled = value;
            }
        }

        /// <summary>
        /// 未保存先対象か
        /// </summary>
        public bool IsDirty
        {
            get
            {
                if (_value == null || _oldValue == null)
                {
                    return false;
                }
                // Compares string contents, so an edit that restores the saved text no longer
                // counts as dirty.
                return _value.GetValue() != _oldValue.GetValue();
            }
        }

        /// <summary>
        /// シリアル番号一覧更新
        /// </summary>
        /// <param name="srcData"></param>
        public void Update(IIDData srcData)
        {
            // Data for a different setting ID is ignored.
            if (srcData.GetID() != this._idMetaData.GetID())
            {
                //設定IDが異なる
                return;
            }

            _idMetaData = srcData;

            IValueString srcValue = srcData.GetValue() as IValueString;
            if (srcValue != null)
            {
                // The baseline is set to the incoming value before it is assigned, so the load
                // still validates and notifies but does not count as an unsaved change.
                this._oldValue = _value.CreateChanged(srcValue.GetValue());
                this.Value = srcValue.GetValue();
            }

            // Readonly and Enabled are announced again because the replaced metadata can change
            // the read-only answer.
            NotifyPropertyChanged("Readonly");
            NotifyPropertyChanged("Enabled");
        }

        /// <summary>
        /// エラー状態プロパティ
        /// <para>true：エラーがある状態</para>
        /// </summary>
        public bool InErrorState
        {
            get
            {
                // A disabled model never reports an error, whatever the stored flag says.
                if (!_enabled)
                {
                    return false;
                }
                return _inError;
            }
            set
            {
                this._inError = value;
            }
        }

        /// <summary>
        /// 指定値情報を含む情報文字列
        /// 値が適正範囲に収まって居ない時に表示する情報文字列
        /// </summary>
        /// <returns>情報文字列</returns>
        public string GetRangeDisplayInfo()
        {
            return _idMetaData.GetRangeInformation();
        }

        /// <summary>
        /// 未保存設定の更新
        /// </summary>
        /// <param name="receiver">管理</param>
        public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
        {
            this._receiver = receiver;
        }

        /// <summary>
        /// 未保存設定の解除
        /// </summary>
        public void ReleaseDirtyFlagReciever()
        {
            this._receiver = null;
        }
        #endregion

        #region IViewModel 

        public bool Visible
        {
            get
            {
                var visibleMD = _idMetaData as IMetaDataVisible;
                if (visibleMD == null)
                {
                    return true;
                }
                return visibleMD.IsVisible();
            }
            set
            {
            }
        }

        #endregion

        #region INotifyPropertyChanged Member

        /// <summary>
        /// 値が変更されたときに発生するイベント。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 変更イベントを強制的に起動させる。
        /// </summary>
        /// <param name="propertyName">変更されたプロパティの名称</param>
        protected void NotifyPropertyChanged(string propertyName)
        {
            // Returns early when nobody has subscribed.
            if (this.PropertyChanged == null)
            {
                return;
            }
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IDataErrorInfo
        /// <summary>
        /// エラー文字列
        /// </summary>
        public string Error
        {
            get
            {
                return _errorMessage;
            }
        }

        /// <summary>
        /// エラー文字取得インデクサー
        /// </summary>
        /// <param name="columnName">プロパティ名</param>
        /// <returns>エラー文字列</returns>
        public string this[string columnName]
        {
            get
            {
                // Only the Value property carries an error message; every other name yields null.
                if (columnName != "Value")
                {
                    return null;
                }
                return _errorMessage;
            }
        }

        #endregion
        #endregion

        #region IPossibleStringの実装

        /// <summary>
        /// 配列情報
        /// </summary>
        public List<KeyValuePair<string, string>> RangeTable { get { return _rangeTable; } }

        /// <summary>
        /// 可能文字列更新可能なUIの登録
        /// </summary>
        /// <param name="targetUI">更新可能なUI</param>
        public void SetRangeUpdatableUI(IPossibleStringUIRangeUpdate targetUI)
        {
            _targetUI = targetUI;
            // Pushes the current list to the UI as soon as it registers.
            _targetUI.UpdateRange(_rangeTable); 
        }

        /// <summary>
        /// 表示値
        /// </summary>
        public string DisplayValue
        {
            get
            {
                if (_value == null)
                {
                    return string.Empty;
                }

                // Without display-value metadata the display text is the stored value itself.
                var kvMD = _idMetaData as IMetaDataDisplayValue;
                if (kvMD == null)
                {
                    return _value.GetValue();
                }

                return kvMD.GetDisplayValue(_value);
            }
            set
            {
                if (_value == null)
                {
                    _inError = true;
                    return;
                }
                
                // The display text is converted to an internal value first, then assigned through
                // Value so validation, the dependency trigger and dirty tracking apply.
                var newValue = CreateInternalValue(value);
                if (newValue == null)
                {
                    _inError = true;
                    return;
                }

                Value = newValue.GetValue();
            }
        }

        /// <summary>
        /// 指定値からIValueStringビューモデルのインスタンスを取得
        /// 日本語化対応
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private IValueString CreateInternalValue(string value)
        {
            // Display-value metadata maps display text to an internal value, and a result that is
            // not an IValueString becomes null, which callers treat as an error; without such
            // metadata the text is wrapped as it is by the current value.
            var kvMD = _idMetaData as IMetaDataDisplayValue;
            if (kvMD != null)
            {
                return kvMD.GetInternalValue(value) as IValueString;
            }

            return _value.CreateChanged(value);
        }

        #endregion

        #region IViewModelDepend

        /// <summary>
        /// 依存するViewModelの参照を挿入
        /// </summary>
        /// <param name="viewModel">依存元のViewModel</param>
        public void InjectDependency(IViewModel viewModel)
        {
            // Registers the given view model with the dependency trigger together with this
            // model's value.
            _triggerAction.AddDependency(viewModel, _value);
        }

        /// <summary>
        /// 依存する値が変更されたときに発行
        /// </summary>
        /// <param name="value">依存する値</param>
        public virtual void FireDependentAction(IValueAbstruct value)
        {
            // Hands the changed value to the dependent action, then re-reads enabled and read-only
            // state from it and announces both.
            _dependentAction.UpdateRefData(value);

            this._enabled = _dependentAction.IsEnabled();
            NotifyPropertyChanged("Enabled");
                
            this._readOnly = _dependentAction.IsReadOnly();
            NotifyPropertyChanged("Readonly");

            // Validation runs only while enabled; a disabled model ends with no message and no
            // error.
            this._errorMessage = this._enabled ? _dependentAction.Validate(_value) : null;

            var inError = !string.IsNullOrEmpty(_errorMessage);
            this._inError = inError;

            var internalValue = _value.GetValue();

            var defaultValue = _idMetaData.GetDefault() as IValueString;
            if (defaultValue == null)
            {
                return;
            }

            // Reassigns through Value, which validates again: an invalid value is replaced by the
            // metadata default, a valid one is written back unchanged. With no string default the
            // method stops earlier and leaves the value as it is, even if invalid.
            this.Value = inError ? defaultValue.GetValue() : internalValue;
        }

        #endregion

        #region IViewModelBackup

        /// <summary>
        /// バックアップ
        /// </summary>
        public void TakeSnapShot()
        {
            // Copies the current value as the restore point; ResetToSnapShot requires this to have
            // been called first.
            _snapshot = _value.CreateChanged(_value.GetValue());
        }

        /// <summary>
        /// バックから復帰
        /// </summary>
        public void ResetToSnapShot()
        {
            // Restoring goes through Value, so it is validated, announced and can mark the
            // receiver dirty like any other edit.
            this.Value = _snapshot.GetValue();
        }

        #endregion
    } 
}
