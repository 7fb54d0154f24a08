/*
 * Derives a read-only boolean from two source view models, a system-on flag and a system status
 * string. Both sources' PropertyChanged events lead to UpdateValue, which parses the status into
 * EGCUCStatus, combines it with the flag, and stores the result through Value. Value raises
 * PropertyChanged only when the result actually changes. The remaining interface members return
 * fixed values or do nothing: the value is read-only, never dirty, never in error, and is never
 * written back. Enabled and Visible depend only on whether both sources were supplied.
 */
using System.ComponentModel;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.GC2030Status;


namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// システム起動フラグ用ビューモデル
    /// </summary>
    public class SystemOnEnabledViewModel : IViewModelBool, IViewModelUnit
    {
        #region フィールド

        /// <summary>
        /// システム起動ビューモデル
        /// </summary>
        private IViewModelBool _systemOnViewModel;

        /// <summary>
        /// システムステータスビューモデル
        /// </summary>
        private IViewModelString _systemStatusViewModel;

        /// <summary>
        /// システム起動有効フラグ
        /// </summary>
        private bool _enabled;

        #endregion

        #region 列挙型パーサー

        /// <summary>
        /// Converts the status string into EGCUCStatus. It is only used inside UpdateValue's lock.
        /// </summary>
        private EnumParser _parser = new EnumParser();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemOnEnabledViewModel(IViewModelBool systemOnViewModel, IViewModelString systemStatusViewModel)
        {
            // The initial value is calculated here, and recalculated whenever one of the two
            // sources raises PropertyChanged.
            _systemOnViewModel = systemOnViewModel;
            if (_systemOnViewModel != null)
            {
                // A null source is skipped, not rejected. The instance then stays false and
                // reports Enabled and Visible as false.
                _systemOnViewModel.PropertyChanged += new PropertyChangedEventHandler(_systemOnViewModel_PropertyChanged);
            }
            _systemStatusViewModel = systemStatusViewModel;
            if (_systemStatusViewModel != null)
            {
                _systemStatusViewModel.PropertyChanged +=new PropertyChangedEventHandler(_systemStatusViewModel_PropertyChanged);
            }
            // Both fields must be assigned before this call, because UpdateValue reads both
            // sources.
            UpdateValue();
            
        }

        #endregion

        /// <summary>
        /// 値を更新する
        /// </summary>
        private void UpdateValue()
        {
            // Both handlers and the constructor funnel into this method. The lock keeps reading
            // both sources and assigning Value together as one step when events arrive from more
            // than one thread.
            lock (this)
            {
                // With either source missing, Value keeps its last value. Since a source is never
                // supplied later, that value is false.
                if (_systemOnViewModel == null || _systemStatusViewModel == null)
                {
                    return;
                }

                EGCUCStatus status;
                // An unparsable status, such as an empty or unknown string, gives false rather
                // than leaving the previous result in place.
                if (!_parser.TryConvertToEnum<EGCUCStatus>(_systemStatusViewModel.Value, out status))
                {
                    Value = false;
                    return;
                }

                bool enabled;
                // 以下のステータスはSystemOnがfalseのときtrueを返す
                if ((status == EGCUCStatus.Power_Off && !_systemOnViewModel.Value)
                    || (status == EGCUCStatus.Power_Shuttingdown && !_systemOnViewModel.Value))
                {
                    enabled = true;
                }
                // 以下のステータスは常にtrueを返す
                else if (status == EGCUCStatus.OtherError
                    || status == EGCUCStatus.SleepTime
                    || status == EGCUCStatus.GCError
                    || status == EGCUCStatus.AOCError
                    || status == EGCUCStatus.HSSError
                    || status == EGCUCStatus.Power_StartingUp)
                {
                    enabled = true;
                }
                else
                {
                    // Any other successfully parsed status gives false.
                    enabled = false;
                }
                // Assigning through the property rather than the field is what raises the change
                // notification.
                Value = enabled;
            }
        }

        #region ハンドラ

        /// <summary>
        /// システム起動ビューモデルのプロパティ変更通知ハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void _systemOnViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateValue();
        }

        /// <summary>
        /// システムステータスビューモデルのプロパティ変更通知ハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void _systemStatusViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateValue();
        }
        #endregion

        #region IViewModelBool実装

        /// <summary>
        /// 値
        /// </summary>
        public bool Value
        {
            get { return _enabled; }
            set
            {
                // Because of this comparison, recalculating to the same result raises no event, so
                // listeners see only real transitions.
                if (value != _enabled)
                {
                    _enabled = value;

                    // Raised after the field is updated, so a handler that reads Value sees the
                    // new result.
                    NotifyPropertyChanged("Value");
                }
            }
        }

        /// <summary>
        /// Trueを表す表示文字列
        /// </summary>
        public string TrueDisplayValue
        {
            // Uses .NET's bool formatting, so the two display strings are "True" and "False".
            get { return true.ToString(); }
        }

        /// <summary>
        /// Falseを表す表示文字列
        /// </summary>
        public string FalseDisplayValue
        {
            get { return false.ToString(); }
        }

        /// <summary>
        /// 読取専用かどうか
        /// </summary>
        public bool Readonly
        {
            // The setter ignores its input, so the view model stays read-only whatever a caller
            // assigns.
            get { return true; }
            set { }
        }

        /// <summary>
        /// 未処理の変更があるかどうか
        /// </summary>
        public bool IsDirty
        {
            // The value is computed, never edited, so there is never anything pending to save.
            get { return false; }
        }

        /// <summary>
        /// ビューモデルの値を上位ビューモデルに伝える
        /// </summary>
        /// <param name="targetData">上位ビューモデル</param>
        /// <returns>処理の途中経過</returns>
        public EUpdateResult SetDataTo(IIDData targetData)
        {
            // 値更新しない。
            return EUpdateResult.Success;
        }

        /// <summary>
        /// 上位ビューモデルの値をビューモデルに反映させる
        /// </summary>
        /// <param name="targetData">上位ビューモデル</param>
        /// <returns>処理の途中経過</returns>
        public EUpdateResult RestoreTo(IIDData targetData)
        {
            // 値更新しない。
            return EUpdateResult.Success;
        }

        /// <summary>
        ///エラー状態かどうかを取得・設定する
        /// </summary>
        public bool InErrorState
        {
            // The setter is ignored, so the error state cannot be switched on from outside.
            get { return false; }
            set { }
        }

        /// <summary>
        /// データの値特性情報を取得する
        /// </summary>
        /// <returns>データの値特性情報</returns>
        public string GetRangeDisplayInfo()
        {
            // The value has no range, so there is no range text to show.
            return string.Empty;
        }

        /// <summary>
        /// ダーティフラグ変更時に通知するコンポーネントを設定する
        /// </summary>
        /// <param name="receiver"></param>
        public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
        { }

        /// <summary>
        /// ダーティフラグ変更時に通知を抑止する
        /// </summary>
        public void ReleaseDirtyFlagReciever()
        { }

        /// <summary>
        /// スナップショットを取る
        /// </summary>
        public void TakeSnapShot()
        { }

        /// <summary>
        /// 取ったスナップショットに戻します
        /// </summary>
        public void ResetToSnapShot()
        { }

        #endregion

        #region IViewModel実装

        /// <summary>
        /// システム起動有効プロパティID
        /// </summary>
        public readonly string SYSTEMON_ENABLED_ID = "GCSystemStatus_SystemOnEnabled";

        /// <summary>
        /// 識別子取得
        /// </summary>
        public string ID
        {
            // A fixed identifier taken from the readonly field. DisplayName returns the same
            // string for tracing.
            get { return SYSTEMON_ENABLED_ID; }
        }

        /// <summary>
        /// トレース用名称
        /// </summary>
        public string DisplayName
        {
            get { return ID; }
        }

        /// <summary>
        /// 項目が変更可能かどうか
        /// </summary>
        public bool Enabled
        {
            get
            {
                // This depends only on the sources passed to the constructor, so it never changes
                // after construction. The setter ignores its input.
                return (_systemStatusViewModel != null && _systemOnViewModel != null);
            }
            set { }
        }

        /// <summary>
        /// データを更新する。
        /// </summary>
        public void Update(IIDData srcData)
        { }

        /// <summary>
        /// 表示するかどうか
        /// </summary>
        public bool Visible
        {
            get
            {
                // Same rule as Enabled: the item is shown only when both sources exist.
                return (_systemStatusViewModel != null && _systemOnViewModel != null);
            }
            set { }
        }

        #endregion

        #region INotifyPropertyChanged実装

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更通知
        /// </summary>
        /// <param name="propertyName">変更したプロパティ名</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // The null check avoids raising an event with no subscribers. Listeners receive this
            // instance as the sender.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IDataErrorInfo実装
        /// <summary>
        /// The IDataErrorInfo members always return an empty string, so bound views never show a
        /// validation message for this item.
        /// </summary>
        public string Error
        {
            get { return string.Empty; }
        }

        public string this[string columnName]
        {
            get { return string.Empty; }
        }
        #endregion

        /// <summary>
        /// A boolean status has no unit, so an empty string is returned.
        /// </summary>
        public string Unit
        {
            get { return string.Empty; }
        }
    }

}
