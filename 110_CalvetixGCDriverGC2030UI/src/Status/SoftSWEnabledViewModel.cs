/*
 * Works out whether the soft switch button may be used from the system status text, and publishes
 * the answer as a read-only bool view model. Any PropertyChanged from either source view model
 * reruns UpdateValue, which parses the status and sets Value. Value raises PropertyChanged only
 * when the result flips. Every editing member of the view model interfaces does nothing, so the
 * value reaches only its PropertyChanged listeners.
 */
using System.ComponentModel;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.GC2030Status;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// Whether the power (soft switch) button can be used: the GC is connected and not in a run.
    /// </summary>
    public class SoftSWEnabledViewModel : IViewModelBool, IViewModelUnit
    {
        public readonly string SOFTSW_ENABLED_ID = "GCSystemStatus_SoftSWEnabled";

        /// <summary>
        /// Both sources are optional. While either is null, Value stays at its initial false, and
        /// Enabled and Visible report false.
        /// </summary>
        private IViewModelBool _systemOnViewModel;
        private IViewModelString _systemStatusViewModel;
        private bool _enabled;
        private EnumParser _parser = new EnumParser();

        public SoftSWEnabledViewModel(IViewModelBool systemOnViewModel, IViewModelString systemStatusViewModel)
        {
            _systemOnViewModel = systemOnViewModel;
            if (_systemOnViewModel != null)
            {
                // Only the event matters here; UpdateValue never reads this source's Value, so any
                // change from it simply triggers a recompute from the status.
                _systemOnViewModel.PropertyChanged += (s, e) => UpdateValue();
            }
            _systemStatusViewModel = systemStatusViewModel;
            if (_systemStatusViewModel != null)
            {
                _systemStatusViewModel.PropertyChanged += (s, e) => UpdateValue();
            }
            // Computed once here too, so a button bound to a freshly built view model starts right.
            UpdateValue();
        }

        private void UpdateValue()
        {
            // Keeps two recomputes from interleaving their read of the status with their write of
            // Value.
            lock (this)
            {
                if (_systemOnViewModel == null || _systemStatusViewModel == null)
                {
                    return;
                }
                EGCUCStatus status;
                // Status text that does not convert to EGCUCStatus sets the button to unusable
                // instead of keeping the last result.
                if (!_parser.TryConvertToEnum<EGCUCStatus>(_systemStatusViewModel.Value, out status))
                {
                    Value = false;
                    return;
                }
                // This is a list of blocked statuses: any parsed status other than these six
                // enables the button. For example, Run and NotConnected both give false.
                Value = status != EGCUCStatus.NoStatus
                    && status != EGCUCStatus.NotConnected
                    && status != EGCUCStatus.Run
                    && status != EGCUCStatus.Acquire
                    && status != EGCUCStatus.PreviewRun
                    && status != EGCUCStatus.Prerun;
            }
        }

        public bool Value
        {
            get { return _enabled; }
            set
            {
                // Comparing first stops recomputes with the same outcome from raising
                // PropertyChanged, so bound buttons are not refreshed for nothing.
                if (value != _enabled)
                {
                    _enabled = value;
                    NotifyPropertyChanged("Value");
                }
            }
        }

        public string TrueDisplayValue { get { return true.ToString(); } }
        public string FalseDisplayValue { get { return false.ToString(); } }

        /// <summary>
        /// Derived from the status, never edited: writes are ignored and nothing is written back.
        /// </summary>
        public bool Readonly { get { return true; } set { } }
        public bool IsDirty { get { return false; } }
        /// <summary>
        /// No data is written or restored; both methods report Success, so this derived value never
        /// fails a save or restore pass.
        /// </summary>
        public EUpdateResult SetDataTo(IIDData targetData) { return EUpdateResult.Success; }
        public EUpdateResult RestoreTo(IIDData targetData) { return EUpdateResult.Success; }
        public bool InErrorState { get { return false; } set { } }
        public string GetRangeDisplayInfo() { return string.Empty; }
        public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver) { }
        public void ReleaseDirtyFlagReciever() { }
        public void TakeSnapShot() { }
        public void ResetToSnapShot() { }

        public string ID { get { return SOFTSW_ENABLED_ID; } }
        public string DisplayName { get { return ID; } }
        /// <summary>
        /// Enabled and Visible depend only on both sources having been supplied, not on Value, and
        /// their setters ignore writes.
        /// </summary>
        public bool Enabled { get { return (_systemStatusViewModel != null && _systemOnViewModel != null); } set { } }
        public bool Visible { get { return Enabled; } set { } }
        public void Update(IIDData srcData) { }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string Error { get { return string.Empty; } }
        public string this[string columnName] { get { return string.Empty; } }
        public string Unit { get { return string.Empty; } }
    }
}
