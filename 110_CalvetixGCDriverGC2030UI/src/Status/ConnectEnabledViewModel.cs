/*
 * Turns the unified connection state into a read-only boolean for the system-status view. The
 * value is true only while the state is NoConnected. SetUnifiedState stores the state, UpdateValue
 * recomputes Value, and the Value setter raises PropertyChanged only when the value actually
 * changes. The other view-model members are fixed: always read-only, never dirty, never in error.
 * Their write methods report Success without touching any data.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using System.ComponentModel;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    public class ConnectEnabledViewModel : IViewModelBool,IGCZViewModelUnifiedRunState
    {
        #region Propaty
        /// <summary>
        /// Fixed identifier, returned by both ID and DisplayName.
        /// </summary>
        public readonly string VIEWMODEL_ID = "GCSystemStatus_ConnectEnabled";

        public ConnectEnabledViewModel()
        {

        }

        /// <summary>
        /// Backing field for Value. It starts false, so Value reads false until SetUnifiedState is
        /// first called, even though the initial state is NoConnected.
        /// </summary>
        private bool _enabled;
        #endregion

        #region IGCZViewModelUnifiedRunStateインターフェイス
        EGCZUnifiedConnection _unifiedConnection = EGCZUnifiedConnection.NoConnected;
        EnumParser _parser = new EnumParser();

        /// <summary>
        /// The PropertyChanged event is raised while the lock on this instance is held, so handlers
        /// run inside that lock.
        /// </summary>
        private void UpdateValue()
        {
            lock (this)
            {
                this.Value = (_unifiedConnection == EGCZUnifiedConnection.NoConnected);
            }
        }

        /// <summary>
        /// The isUnifiedRun flag is ignored; only connectionState decides the result. For example,
        /// passing any state other than NoConnected after Value was true sets Value to false and
        /// raises one PropertyChanged("Value").
        /// </summary>
        public void SetUnifiedState(EGCZUnifiedConnection connectionState, bool isUnifiedRun)
        {
            _unifiedConnection = connectionState;
            UpdateValue();
        }
        #endregion

        #region IViewModelBoolインターフェイス実装

        /// <summary>
        /// Viewに表示する値
        /// </summary>
        public bool Value { get { return _enabled; }
            set {
                // Returning early on an equal value means repeated calls with the same state raise
                // no notifications.
                if (value == _enabled) { return; }
                _enabled = value;
                this.NotifyPropertyChanged("Value");
            } }

        public string TrueDisplayValue { get { return bool.TrueString; } }

        public string FalseDisplayValue { get { return bool.FalseString; } }

        #endregion

        #region IViewModelインターフェイス実装
        /// <summary>
        /// Always reports read-only, and the setter discards whatever is assigned.
        /// </summary>
        public bool Readonly
        {
            get { return true; }
            set { }
        }
        public bool IsDirty
        {
            get { return false; }
        }
        /// <summary>
        /// Reports Success without writing anything into targetData; RestoreTo behaves the same
        /// way.
        /// </summary>
        public EUpdateResult SetDataTo(IIDData targetData)
        {
            return EUpdateResult.Success;
        }
        public EUpdateResult RestoreTo(IIDData targetData)
        {
            return EUpdateResult.Success;
        }
        public bool InErrorState
        {
            get { return false; }
            set { }
        }
        public string GetRangeDisplayInfo()
        {
            return string.Empty;
        }
        #endregion

        #region IViewModelインターフェイス実装
        public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
        {
        }
        public void ReleaseDirtyFlagReciever()
        {
        }
        public void TakeSnapShot()
        {
        }
        public void ResetToSnapShot()
        {
        }
        #endregion

        #region IDataビュー実装

        #region ID情報

        /// <summary>
        /// ID接頭辞
        /// </summary>
        public string ID
        {
            get { return this.VIEWMODEL_ID; }
        }

        #endregion

        #region 表示系プロパティ

        public string DisplayName
        {
            get
            {
                return this.ID;
            }
        }

        public bool Enabled
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        #endregion

        #region UI更新用

        /// <summary>
        /// データをIIDDataに返す
        /// </summary>
        /// <param name="srcData"></param>
        public void Update(IIDData srcData)
        {
        }

        public bool Visible
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        #endregion

        #region INotifyPropertyChanged メンバ
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            // PropertyChanged is null when nothing has subscribed, so the event is only raised
            // when there is at least one handler.
            if (PropertyChanged == null) { return; }

            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region IDataErrorInfo メンバ

        public string Error
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Returns an empty string for every column name, so data binding never sees a validation
        /// error.
        /// </summary>
        public string this[string columnName]
        {
            get { return string.Empty; }
        }
         #endregion

        #endregion

        #region IViewModelUnitインターフェイス実装
        public string Unit
        { get { return string.Empty; } }
        #endregion
    }
}
