/*
 * Wraps an IViewModelStruct together with a caller-supplied custom data value, passing nearly
 * every member straight to the wrapped struct. The wrapper adds three things: it only adds an
 * element whose ID the find service does not already locate in the wrapped struct, it raises its
 * own PropertyChanged events, and it returns the custom data and the wrapped instance on request.
 */
using System.Collections.Generic;

using Calvetix.GCKeyValueMetaData;
using System.ComponentModel;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Wrapped IViewModelStruct with user custom data.
    /// </summary>
    /// <typeparam name="T"> type of CustomData </typeparam>
    public class ViewModelStructCustomData<T> : IViewModelStructCustomData<T>
    {
        #region IViewModelStructCustomData

        /// <summary>
        /// Neither argument is checked, but every forwarded member dereferences the wrapped struct,
        /// so it must be non-null.
        /// </summary>
        public ViewModelStructCustomData(IViewModelStruct rootViewModelStruct, T customData)
        {
            this._rootViewModelStruct = rootViewModelStruct;
            this._customData = customData;
        }

        public void AddElement(IViewModel element)
        {
            // If the wrapped struct cannot accept elements, the call does nothing and reports
            // nothing.
            var addable = this._rootViewModelStruct as IViewModelStructAddable;
            if (addable == null) return;

            var viewModelFindService = new ViewModelFindService();

            // Guards against duplicates: when the find service locates an element with the same ID
            // in the wrapped struct, the new element is skipped; a null element fails here on
            // reading its ID.
            if (null != viewModelFindService.Find(element.ID, this._rootViewModelStruct)) return;
            
            addable.AddElement(element);
            
        }
            
        #endregion

        #region IViewModelStruct

        /// <summary>
        /// The wrapper never subscribes to the wrapped struct's events, so it raises the Readonly
        /// change itself for bindings on the wrapper.
        /// </summary>
        public bool Readonly { get { return this._rootViewModelStruct.Readonly; } set { this._rootViewModelStruct.Readonly = value; this.NotifyPropertyChanged("Readonly"); } }

        public bool IsDirty { get { return this._rootViewModelStruct.IsDirty; } }

        public bool Visible
        {
            get
            {
                // The visibility check is run against the wrapped struct. Structs without
                // visibility metadata report their own visibility.
                var vf = this._rootViewModelStruct as IMetaDataVisible;

                if (vf == null)
                    return this._rootViewModelStruct.Visible;
                else
                    return vf.IsVisible();
            }

            set
            {
            }
        }

        public EUpdateResult SetDataTo(IIDData targetData)
        {
            return this._rootViewModelStruct.SetDataTo(targetData);
        }

        public EUpdateResult RestoreTo(IIDData targetData)
        {
            return this._rootViewModelStruct.RestoreTo(targetData);
        }

        public bool InErrorState { get { return this._rootViewModelStruct.InErrorState; } set { this._rootViewModelStruct.InErrorState = value; } }

        public string GetRangeDisplayInfo()
        {
            return this._rootViewModelStruct.GetRangeDisplayInfo();
        }

        public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
        {
            this._rootViewModelStruct.SetDirtyFlagReciever(receiver);
        }

        public void ReleaseDirtyFlagReciever()
        {
            this._rootViewModelStruct.ReleaseDirtyFlagReciever();
        }

        public void TakeSnapShot()
        {
            this._rootViewModelStruct.TakeSnapShot();
        }

        public void ResetToSnapShot()
        {
            this._rootViewModelStruct.ResetToSnapShot();
        }
        #endregion

        #region  IViewModel
        public string ID { get { return this._rootViewModelStruct.ID; } }

        public string DisplayName { get { return this._rootViewModelStruct.DisplayName; } }

        /// <summary>
        /// Setting Enabled raises no event here; listeners hear about Enabled only through Update.
        /// </summary>
        public bool Enabled { get { return this._rootViewModelStruct.Enabled; } set { this._rootViewModelStruct.Enabled = value; } }

        /// <summary>
        /// Updates the wrapped struct and notifies Readonly and Enabled changes.
        /// </summary>
        /// <param name="srcData"></param>
        public void Update(IIDData srcData)
        {
            // The notifications follow the update so that handlers read the values already
            // refreshed from srcData.
            this._rootViewModelStruct.Update(srcData);
            this.NotifyPropertyChanged("Readonly");
            this.NotifyPropertyChanged("Enabled");

        }

        #endregion

        #region  INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, so there is nothing to invoke.
            if (PropertyChanged == null)
                return;

            // The sender is the wrapper, not the wrapped struct, so handlers see the object they
            // bound to.
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region IDataErrorInfo

        public string Error { get { return this._rootViewModelStruct.Error; } }
        public string this[string columnName] { get { return this._rootViewModelStruct[columnName]; } }
        #endregion

        #region IEnumerable

        /// <summary>
        /// Enumeration yields the wrapped struct's children; the custom data is not part of the
        /// sequence.
        /// </summary>
        public IEnumerator<IViewModel> GetEnumerator()
        {
            return this._rootViewModelStruct.GetEnumerator();
        }


        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this._rootViewModelStruct.GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Gives callers the wrapped instance itself, for example to reach its own events, which
        /// this wrapper does not forward.
        /// </summary>
        public IViewModelStruct GetOriginalViewModel() { return _rootViewModelStruct; }

        public T GetCustomData() { return _customData; }

        IViewModelStruct _rootViewModelStruct;
        T _customData;
    }
}
