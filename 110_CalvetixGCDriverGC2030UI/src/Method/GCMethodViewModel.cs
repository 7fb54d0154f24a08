/*
 * Wraps a ViewModelStructCustomData that pairs a root view model with a DeviceMethodSelectorData,
 * and forwards every interface member to it. The only behavior it adds is in Update, which
 * forwards first and then calls NotifyUpdate on the target given to SetNotifyTarget, if one is
 * set. All state, including snapshots, dirty tracking, error state and child elements, lives in
 * the inner object.
 */
using System.Collections.Generic;

using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    public class GCMethodViewModel : IViewModelStructCustomData<DeviceMethodSelectorData>, IGCMethodViewModel
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so every forwarded member acts on
        /// the same instance.
        /// </summary>
        private ViewModelStructCustomData<DeviceMethodSelectorData> _internalViewModel;
        /// <summary>
        /// Null until SetNotifyTarget is called. While it is null, Update does not notify.
        /// </summary>
        private IGCRootDataUINotifyUpdate _ui;
        public GCMethodViewModel(IViewModelStruct rootViewModelStruct, DeviceMethodSelectorData customData)
        {
            _internalViewModel = new ViewModelStructCustomData<DeviceMethodSelectorData>(rootViewModelStruct, customData);
        }

        /// <summary>
        /// May be called again to replace the target, or called with null to stop notifications.
        /// Later Update calls use the latest value.
        /// </summary>
        public void SetNotifyTarget(IGCRootDataUINotifyUpdate target)
        {
            _ui = target;
        }
        public IViewModelStruct GetOriginalViewModel()
        {
            return _internalViewModel.GetOriginalViewModel();
        }

        public DeviceMethodSelectorData GetCustomData()
        {
            return _internalViewModel.GetCustomData();
        }

        public bool Readonly
        {
            get
            {
                return _internalViewModel.Readonly;
            }
            set { _internalViewModel.Readonly = value; }
        }

        #region implements ViewModelStruct

        public bool IsDirty { get { return _internalViewModel.IsDirty; } }


        /// <summary>
        /// Result values from the inner object are passed through unchanged, as they are for
        /// RestoreTo.
        /// </summary>
        public EUpdateResult SetDataTo(IIDData targetData)
        {
            return _internalViewModel.SetDataTo(targetData);
        }

        public EUpdateResult RestoreTo(IIDData targetData)
        {
            return _internalViewModel.RestoreTo(targetData);
        }

        public bool InErrorState { get { return _internalViewModel.InErrorState; } set { _internalViewModel.InErrorState = value; } }
        public string GetRangeDisplayInfo() { return _internalViewModel.GetRangeDisplayInfo(); }

        public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver) { _internalViewModel.SetDirtyFlagReciever(receiver); }
        public void ReleaseDirtyFlagReciever() { _internalViewModel.ReleaseDirtyFlagReciever(); }
        /// <summary>
        /// Snapshot calls act on the inner object's state, so a snapshot taken through this wrapper
        /// can be restored through the inner view model and the other way round.
        /// </summary>
        public void TakeSnapShot() { _internalViewModel.TakeSnapShot(); }
        public void ResetToSnapShot() { _internalViewModel.ResetToSnapShot(); }
        #endregion

        #region implements IViewModel

        public string ID
        {
            get { return _internalViewModel.ID; }
        }
        public string DisplayName
        {
            get { return _internalViewModel.DisplayName; }
        }
        public bool Enabled
        {
            get { return _internalViewModel.Enabled; }
            set { _internalViewModel.Enabled=value; }
        }
        /// <summary>
        /// The inner object is updated before the target is notified, so NotifyUpdate sees the new
        /// data. If the inner Update throws, no notification is sent.
        /// </summary>
        public void Update(IIDData srcData)
        {
            _internalViewModel.Update(srcData);
            if (_ui != null)
            {
                _ui.NotifyUpdate();
            }
        }
        public bool Visible
        {
            get
            {
                return _internalViewModel.Visible;
            }
            set
            {
                _internalViewModel.Visible = value;
            }
        }
        #endregion

        #region implements INotifyPropertyChanged
        /// <summary>
        /// Handlers are stored on the inner view model, not on this class. Removing a handler needs
        /// the same delegate that was added.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add { _internalViewModel.PropertyChanged += value; }
            remove { _internalViewModel.PropertyChanged -= value; }
        }
        #endregion implements INotifyPropertyChanged

        #region implements IDataErrorInfo
        public string Error { get { return _internalViewModel.Error; } }
        public string this[string columnName]
        {
            get { return _internalViewModel[columnName]; }
        }
        #endregion

        #region implements IEnumerable<IViewModel>
        /// <summary>
        /// Enumerates the inner object's children, which include anything added through AddElement.
        /// </summary>
        public System.Collections.Generic.IEnumerator<IViewModel> GetEnumerator()
        {
            return _internalViewModel.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _internalViewModel.GetEnumerator();
        }
        #endregion

        #region implement IViewModelStructAddable
        public void AddElement(IViewModel element)
        {
            _internalViewModel.AddElement(element);
        }
        #endregion
    }
}
