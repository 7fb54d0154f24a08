/*
 * Combines two existing view models from a parent structure, a value and its pressure unit, into
 * one read-only structured view model whose children are just those two. Display name and Enabled
 * are read from the value model, and the value model's Enabled notifications are re-raised with
 * this object as sender so bindings on it refresh. Its own ID is derived from the value's name.
 * Writing, dirty tracking, snapshots, updates and validation do nothing, and the flag setters only
 * raise notifications.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.ApplicationIF;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using System.ComponentModel;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20
{
    public class ViewModelReferencePressure : IViewModelStruct, IViewModelWritable, IViewModel, INotifyPropertyChanged, IDataErrorInfo
    {
        private IViewModel _viewModelPressureUnit;
        private IViewModel _viewModelValue;
        private List<IViewModel> _memberViewModels ;

        public IViewModel ValueViewModel
        {
            get { return _viewModelValue; }
        }

        public IViewModel PressureUnitViewModel
        {
            get { return _viewModelPressureUnit; }
        }

        private string _id = string.Empty;

        public ViewModelReferencePressure(string valueDataName, string pressUnitDataName, IViewModelStruct rootData)
        {
            // Value ViewModel
            _id = CreateID( valueDataName) ;
            // The value model is looked up first among the direct children of rootData. Failing
            // that, it is looked up one level down inside each child that is itself a struct; the
            // first ID match wins and deeper levels are not searched.
            _viewModelValue = rootData.FirstOrDefault(one => one.ID == valueDataName);
            if (_viewModelValue == null)
            {
                IEnumerable<IViewModel> viewModelStructs = rootData.Where(one => one is IViewModelStruct);
                foreach (IViewModel viewMode in viewModelStructs)
                {
                    IViewModelStruct viewModelStruct = viewMode as IViewModelStruct;

                    _viewModelValue = viewModelStruct.FirstOrDefault(one => one.ID == valueDataName);
                    if (_viewModelValue != null)
                    {
                        // If neither search matches, the value model stays null and the event
                        // subscription that follows throws, so a matching value ID is required.
                        break;
                    }
                }
            }


            // Unit PreureUnit
            _viewModelPressureUnit = rootData.FirstOrDefault(one => one.ID == pressUnitDataName);

             // PropertyChanged　listener
            _viewModelValue.PropertyChanged += new PropertyChangedEventHandler(ViewModelValue_PropertyChanged);

            // 子を格納
            _memberViewModels = new List<IViewModel>();
            // Children enumerate value first, then unit. The unit is looked up only among the
            // direct children of rootData and is added even when nothing matched, as a null entry.
            _memberViewModels.Add(_viewModelValue);
            _memberViewModels.Add(_viewModelPressureUnit);
        }

        /// <summary>
        /// Only Enabled is forwarded, because Enabled here mirrors the value model; other value
        /// changes do not surface from this object.
        /// </summary>
        void ViewModelValue_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Enabled") 
            {
                NotifyPropertyChanged("Enabled");
            }
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private string CreateID(string valueDataName)
        {
            // For example, a value name of Temp gives the ID TempReferencePressure.
            string result = string.Format("{0}ReferencePressure", valueDataName);
            return result;
        }

        #region IViewModel メンバ

        public string ID
        {
            get { return _id; }
        }

        public string DisplayName
        {
            get 
            {
                if (_viewModelValue == null) return string.Empty;
                return _viewModelValue.DisplayName; 
            }
        }

        public bool Readonly
        {
            get
            {
                // Always read-only; the setter discards its value and only raises a notification.
                return true;
            }
            set
            {
                NotifyPropertyChanged("Readonly");
            }
        }

        public bool Enabled
        {
            get
            {
                // False while no value model is set, otherwise the value model's current state.
                // The setter ignores its argument and only re-raises the notification.
                if (_viewModelValue == null) return false;
                return _viewModelValue.Enabled; 
            }
            set
            {
                NotifyPropertyChanged("Enabled");
            }
        }

        public bool IsDirty
        {
            get { return false; }
        }

        /// <summary>
        /// Nothing is written back from this model, so both write paths always report InvalidType.
        /// </summary>
        public EUpdateResult SetDataTo(IIDData targetData)
        {
            return EUpdateResult.InvalidType;
        }

        public EUpdateResult RestoreTo(IIDData targetData)
        {
            return EUpdateResult.InvalidType;
        }

        /// <summary>
        /// Incoming data is ignored; displayed values come entirely from the two child models.
        /// </summary>
        public void Update(IIDData srcData)
        {

        }

        public bool InErrorState
        {
            get
            {
                // Never in error; like the other setters, this one only notifies.
                return false;
            }
            set
            {
                NotifyPropertyChanged("InErrorState");
            }
        }

        public string GetRangeDisplayInfo()
        {
            return string.Empty;
        }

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

        public bool Visible 
        {
            get;
            set;
        }
        #endregion

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region IDataErrorInfo メンバ

        public string Error
        {
            // Error gives an empty string while the indexer gives null; both mean no error for
            // data binding.
            get { return string.Empty; }
        }

        public string this[string columnName]
        {
            get 
            {
                return null;
            }
        }

        #endregion

        #region IEnumerable<IViewModel> メンバ

        public IEnumerator<IViewModel> GetEnumerator()
        {
            // Both enumerators walk the same two-entry list built in the constructor.
            return _memberViewModels.GetEnumerator();
        }

        #endregion

        #region IEnumerable メンバ

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _memberViewModels.GetEnumerator();
        }

        #endregion
    }
}
