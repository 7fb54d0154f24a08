/*
 * Computes a read-only yes/no flag that is true only when a unified connection is present, no
 * unified run is active, and the system status parses to a state outside ten busy states. The
 * constructor subscribes to the system status view model's change event, so each status change
 * recomputes the flag through UpdateValue. SetUnifiedState stores the connection and run state and
 * recomputes the flag the same way. Value raises PropertyChanged only when the computed result
 * differs from the stored one. Most other members give fixed answers for the view-model
 * interfaces: always read-only, never dirty, never in error, no unit, and no data written or
 * restored.
 */
using System.ComponentModel;

using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Status;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// 関数実行中有効フラグの表示用ViewModel
    /// </summary>
    public class DisconnectEnabledViewModel : IViewModelBool, IViewModelUnit, IDataErrorInfo, IGCZViewModelUnifiedRunState
    {
        /// <summary>
        /// システムステータスのViewModel
        /// </summary>
        private IViewModelString _systemStatusViewModel = null;
        
        /// <summary>
        /// 関数実行中の有効フラグの値
        /// </summary>
        private bool _enabled = false;
        /// <summary>
        /// Turns the status view model's string Value into an EGCUCStatus inside UpdateValue.
        /// </summary>
        private EnumParser _parser = new EnumParser();

        /// <summary>
        ///  TalleDex接続状態
        /// </summary>
        private EGCZUnifiedConnection _unifiedConnection = EGCZUnifiedConnection.NoConnected;
        /// <summary>
        /// Set only through SetUnifiedState; while true, it forces the flag to false whatever the
        /// status is.
        /// </summary>
        private bool _isUnifiedRun;

        /// <summary>
        /// ViewmodelのID情報
        /// </summary>
        public readonly string VIEWMODEL_ID = "GCSystemStatus_DisconnectEnabled";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="systemStatusViewModel">システムステータスのViewmodel</param>
        public DisconnectEnabledViewModel(IViewModelString systemStatusViewModel)
        {
            _systemStatusViewModel = systemStatusViewModel;
            // A null status view model is accepted: nothing is subscribed, UpdateValue returns
            // early so Value stays false, and Enabled and Visible report false.
            if( _systemStatusViewModel != null)
            {
                _systemStatusViewModel.PropertyChanged += _systemStatusViewModel_PropertyChanged;
            }
        }
        /// <summary>
        /// 有効フラグ値の計算
        /// </summary>
        private void UpdateValue()
		{
            // Status-change events and SetUnifiedState both recompute here, and the lock makes
            // each read of the inputs and the assignment to Value happen as one step.
            // PropertyChanged for Value is raised while the lock is held.
            lock (this)
            {
                EGCUCStatus status;
                if (_systemStatusViewModel == null)
                {
                    // Without a status source the flag keeps its current value.
                    return;
                }
                // A status string that does not convert to a known status disables the flag rather
                // than leaving the old value.
                if (!_parser.TryConvertToEnum(_systemStatusViewModel.Value, out status))
                {
                    Value = false;
                    return;
                }
                // All conditions must hold. With a connection other than NoConnected,
                // _isUnifiedRun false and status Run, the result is false. With the same
                // connection and run state and a parsed status outside the ten listed, the result
                // is true. NoConnected alone gives false for any status.
                Value = (_unifiedConnection != EGCZUnifiedConnection.NoConnected) &&
                    (!_isUnifiedRun) &&
                    (status != EGCUCStatus.Run) &&
                    (status != EGCUCStatus.Acquire) &&
                    (status != EGCUCStatus.WaitFlowOffTime) &&
                    (status != EGCUCStatus.Prerun) &&
                    (status != EGCUCStatus.PreviewRun) &&
                    (status != EGCUCStatus.WaitSTRTtime) &&
                    (status != EGCUCStatus.SlopeTest) &&
                    (status != EGCUCStatus.Baking) &&
                    (status != EGCUCStatus.SystemCheck) &&
                    (status != EGCUCStatus.WaitSTOPtime);
            }
        }

        /// <summary>
        /// LS接続通信状態通知
        /// </summary>
        public void SetUnifiedState(EGCZUnifiedConnection connectionState, bool isUnifiedRun)
        {
            _unifiedConnection = connectionState;
            _isUnifiedRun = isUnifiedRun;
            // Both fields are stored before recomputing, so the flag is calculated from the new
            // connection state and run flag together.
            UpdateValue();
        }

        /// <summary>
        /// 内部でシステムステータスのViewModelに変更通知を行った際に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">Viewmodelのインスタンス</param>
        /// <param name="e">PropertyChanged通知メッセージ</param>
        private void _systemStatusViewModel_PropertyChanged( object sender, PropertyChangedEventArgs e)
        {
            // The property name is not checked, so any change notification from the status view
            // model triggers a recompute.
            UpdateValue();
        }

        /// <summary>
        /// 有効フラグの値
        /// </summary>
        public bool Value
        {
            get { return _enabled; }
            set
            {
                // Skipping equal values avoids sending change notifications to the view when a
                // recompute gives the same result.
                if (value == _enabled) return;
                
                _enabled = value;
                NotifyPropertyChanged("Value");
            }
        }

        /// <summary>
        /// trueの表示文字列
        /// </summary>
        public string TrueDisplayValue
        {
            // Displays the standard .NET text for true, "True".
            get { return true.ToString(); }
        }

        /// <summary>
        /// falseの表示文字列
        /// </summary>
        public string FalseDisplayValue
        {
            get { return false.ToString(); }
        }

        /// <summary>
        /// 有効フラグは常に読み取り専用とする
        /// </summary>
        public bool Readonly
        {
            // The setter ignores any value, so the flag cannot be made editable.
            get { return true; }
            set
            {
            }
        }

        /// <summary>
        /// 有効フラグは変更状態を持たない
        /// </summary>
        public bool IsDirty
        {
            get { return false; }
        }

        /// <summary>
        /// OK/Cancelのウインドウ非表示となった際に最終的な値を格納する関数
        /// ただしOK/Cancelウインドウを開く前とは値が内容になった場合、Modelクラスを変更した上にDriverCallee経由でUIからドライバへ命令を送る機能を有する。
        /// 有効フラグなので何もしない。
        /// </summary>
        /// <param name="targetData">変更の対象となるModelクラスのインスタンス</param>
        /// <returns>変更を行った際の結果に関するフラグ</returns>
        public EUpdateResult SetDataTo(IIDData targetData)
        {
            // Nothing is written to targetData; Success is reported so the OK/Cancel flow
            // continues.
            return EUpdateResult.Success;
        }

        /// <summary>
        /// OK/Cancelのウインドウが開かれる直前に呼び出され、表示している値を列挙する値に変換する関数
        /// 有効フラグなので何もしない
        /// </summary>
        /// <param name="targetData">値を探索する対象となるModelクラスのインスタンス</param>
        /// <returns>値を見つけた通知フラグ</returns>
        public EUpdateResult RestoreTo(IIDData targetData)
        {
            // targetData is not read; the displayed value comes only from the status and the
            // unified state.
            return EUpdateResult.Success;
        }

        /// <summary>
        /// エラーの無効フラグの値は常に無効とする
        /// </summary>
	    public bool InErrorState
	    {
	        get
	        {
	            // The flag never reports an error, and the setter below discards any value.
	            return false;
	        }
		    set
		    {
		    }
	    }
        /// <summary>
        /// 表示用の範囲を取得する(現在は未使用)
        /// </summary>
        /// <returns>表示するレンジ</returns>
        public string GetRangeDisplayInfo()
        { 
            return string.Empty; 
        }
        /// <summary>
        /// Dirty tracking and snapshots do not apply because the value cannot be edited, so these
        /// four methods do nothing.
        /// </summary>
        public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver) { }
        public void ReleaseDirtyFlagReciever() { }
        public void TakeSnapShot() { }
        public void ResetToSnapShot() { }
        /// <summary>
        /// ViewmodelのIDを取得
        /// </summary>
        public string ID
        {
            get { return VIEWMODEL_ID; }
        }

        /// <summary>
        /// ViewmodelのIDを取得
        /// </summary>
        public string DisplayName
        {
            // The display name is the same fixed ID string.
            get { return ID; }
        }
        /// <summary>
        /// 有効フラグ表示制御を行う際に参照する制御フラグ
        /// システムステータスのViewmodelの存在により渡される値が変わる
        /// </summary>
        public bool Enabled
        {
            get 
            { 
                // Tied to whether a status view model was supplied; the setter discards any value.
                return (_systemStatusViewModel != null); 
            }
            set
            {
                
            }
        }
        /// <summary>
        /// 有効フラグは更新値なし
        /// </summary>
        /// <param name="srcData">値の更新を行うModelクラスのインスタンス</param>
        public void Update(IIDData srcData)
        {
           
        }
        /// <summary>
        /// 有効フラグの表示の制御を行う際に参照する制御フラグ
        /// システムステータスのViewmodelの存在により渡される値が変わる
        /// </summary>
        public bool Visible
        {
            get { return (_systemStatusViewModel != null); }
            set
            {
                
            }
        }


        #region INotifyPropertyChanged メンバ

        /// <summary>
        /// プロパティの値が変更された場合に呼ばれるメソッドを登録する関数
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        /// <summary>
        /// プロパティの値が変更された場合に呼ばれるメソッドを呼び出す関数
        /// </summary>
        /// <param name="propertyName">ViewmodelのプロパティのX:Name="" 変更があったプロパティ属性名称</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // When there are no subscribers, no event arguments are created and nothing is raised.
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 使用していない
        /// </summary>
        public string Error { get { return string.Empty; } }

        /// <summary>
        /// 使用していない
        /// </summary>
        public string this[string columnName] { get { return string.Empty; } }

        /// <summary>
        /// Unit文字列
        /// </summary>
        public string Unit { get { return string.Empty; } }

    }
}
