/*
 * Holds an editable collection value for a grid-like editor and replaces the whole collection
 * through CreateChanged on every row insert, removal, edit, clear or snapshot restore. Each such
 * change goes through FireDirtyFlagEvent. That method refreshes the attached UI and, when a
 * dirty-flag receiver is set, marks it dirty and passes the converted value to the
 * dependent-action trigger. IsDirty compares against _oldValue, which is re-captured at
 * construction, after a successful SetDataTo and on Update from new source data. Single-line
 * validation sets the Error text, while ValidateCollection also fills a per-cell error list and
 * pushes it to the UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
namespace Calvetix.GCGenericUI
{
    public class ViewModelCollectionFilter : IViewModelCollectionFilter
    {
        CollectionFilterMetaDataWrap _wrappedMetaData;
        Calvetix.GCKeyValueMetaData.IValueCollection _currentValue;
        Calvetix.GCKeyValueMetaData.IValueCollection _oldValue;
        /// <summary>
        /// Filled by TakeSnapShot and read by ResetToSnapShot; null until the first snapshot.
        /// </summary>
        Calvetix.GCKeyValueMetaData.IValueCollection _snapShot;
        DependentActionTrigger _triggerAction = new DependentActionTrigger();
        string _errorMessage;
        bool _enabled = true;
        bool _readOnly;
        IUIDirtyFlagReceiver _receiver;
        IUpdatableUI _ui;
        bool _inError = false;

        ColumnErrorList _columnErrorList = new ColumnErrorList();

        public ViewModelCollectionFilter(Calvetix.GCKeyValueMetaData.IIDDataCollection idDataCollection)
        {
            _wrappedMetaData = new CollectionFilterMetaDataWrap(idDataCollection);
            _currentValue = _wrappedMetaData.GetValue() as Calvetix.GCKeyValueMetaData.IValueCollection;
            // Baseline for IsDirty, built through CreateChanged from the current items rather than
            // by holding _currentValue itself.
            _oldValue = _currentValue.CreateChanged(_currentValue.ToList());
        }
        /// <summary>
        /// The UI is refreshed even with no receiver, but dirty marking and the validate trigger
        /// need one. Changes made before SetDirtyFlagReciever or after ReleaseDirtyFlagReciever
        /// therefore only redraw.
        /// </summary>
        private void FireDirtyFlagEvent()
        {
            if (_ui != null)
                _ui.UpdateDisplay();
            if (_receiver == null)
                return;
            _receiver.SetDirty();
            var value = _wrappedMetaData.GetOriginalValue(_currentValue);
            _triggerAction.FireValidateAction(value);
        }

        public void InsertNewAt(int rowIndex)
        {
            List<Calvetix.GCKeyValueMetaData.IValueAbstruct> newList = _currentValue.ToList();
            // An index at or past the end appends: with 3 rows, InsertNewAt(5) adds the default
            // line as row 3 instead of throwing.
            if (_currentValue.Count() <= rowIndex)
            {
                newList.Add(_wrappedMetaData.GetDefaultLine());
                _currentValue = _currentValue.CreateChanged(newList);
                FireDirtyFlagEvent();
                return;
            }
            newList.Insert(rowIndex, _wrappedMetaData.GetDefaultLine());
            _currentValue = _currentValue.CreateChanged(newList);
            FireDirtyFlagEvent();
        }
        public void RemoveAt(int rowIndex)
        {
            List<Calvetix.GCKeyValueMetaData.IValueAbstruct> newList = _currentValue.ToList();
            // Indexes at or past the end are ignored, and no dirty event is raised.
            if (_currentValue.Count() <= rowIndex)
                return;
            newList.RemoveAt(rowIndex);
            _currentValue = _currentValue.CreateChanged(newList);
            FireDirtyFlagEvent();
        }
        public void Clear()
        {
            _currentValue = _currentValue.CreateChanged(new List<Calvetix.GCKeyValueMetaData.IValueAbstruct>());
            FireDirtyFlagEvent();
        }

        public Calvetix.GCKeyValueMetaData.IValueAbstruct GetViewElement(int rowIndex)
        {
            if (_currentValue.Count() <= rowIndex)
                return null;
            return _currentValue.ElementAt(rowIndex);
        }

        public void SetViewValue(int rowIndex, Calvetix.GCKeyValueMetaData.IValueAbstruct value)
        {
            if (_currentValue.Count() <= rowIndex)
                return;
            if (value == null)
                return;
            List<Calvetix.GCKeyValueMetaData.IValueAbstruct> newList = _currentValue.ToList();
            // Replaces the row in place, then validates only that line. Its message overwrites
            // Error but, unlike the Error setter, leaves InErrorState unchanged.
            newList.RemoveAt(rowIndex);
            newList.Insert(rowIndex, value);
            _currentValue = _currentValue.CreateChanged(newList);
            var result = _wrappedMetaData.ValidateLine(value);
            _errorMessage = result.GetMessage();
            NotifyPropertyChanged("Error");
            FireDirtyFlagEvent();
        }

        public void ValidateCollection()
        {
            var result = _wrappedMetaData.ValidateCollection(_currentValue);
            Error = result.GetMessage();
            var errorReport = result as Calvetix.GCKeyValueMetaData.IValidationResultCollection;
            // Rebuilt from scratch on each call, keeping only the member results that failed, each
            // keyed by row and column ID.
            _columnErrorList.Clear();
            if (errorReport != null)
            {
                foreach (var one in errorReport.GetMemberResults().Where(one => !one.GetResult()))
                    _columnErrorList.Add(one.Row, one.ID, one.GetMessage());
            }
            if (_ui == null)
                return;
            // A result that is not a per-member collection clears every cell error in the UI.
            if (errorReport == null)
                _ui.ClearCellsError();
            else
                _ui.UpdateCellsError(errorReport);
        }

        public int Count()
        {
            return _currentValue.Count();
        }

        public Calvetix.GCKeyValueMetaData.IIDMetaData GetEntryMetaData()
        {
            return _wrappedMetaData.GetEntryMetaData();
        }

        public void SetUpdatableUI(IUpdatableUI ui)
        {
            _ui = ui;
        }


        public string ID{get{return _wrappedMetaData.GetID();}}
        public string DisplayName{get { return _wrappedMetaData.GetDisplayName(); }}

        public Calvetix.GCKeyValueMetaData.EUpdateResult SetDataTo(Calvetix.GCKeyValueMetaData.IIDData targetData)
        {
            // On Success the current items become the new baseline, so IsDirty turns false; any
            // other result leaves the control dirty.
            Calvetix.GCKeyValueMetaData.IValueCollection collection = _wrappedMetaData.GetOriginalValueForSet(_currentValue);
            var result = targetData.Update(collection);
            if (result == Calvetix.GCKeyValueMetaData.EUpdateResult.Success)
                _oldValue = _currentValue.CreateChanged(_currentValue.ToList());
            return result;
        }
        public Calvetix.GCKeyValueMetaData.EUpdateResult RestoreTo(Calvetix.GCKeyValueMetaData.IIDData targetData)
        {
            // Writes the value converted by GetOriginalValue rather than GetOriginalValueForSet,
            // and does not move the baseline.
            Calvetix.GCKeyValueMetaData.IValueAbstruct value = _wrappedMetaData.GetOriginalValue(_currentValue);
            return targetData.Update(value);
        }

        public bool Readonly
        {
            get
            {
                // Metadata read-only takes precedence: the getter returns true and the setter
                // drops writes without raising a change notification.
                if (_wrappedMetaData.IsReadOnly())
                    return true;
                return _readOnly;
            }
            set
            {
                if (_wrappedMetaData.IsReadOnly())
                    return;
                _readOnly = value;
                this.NotifyPropertyChanged("Readonly");
            }
        }
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        public void Update(Calvetix.GCKeyValueMetaData.IIDData srcData)
        {
            var orc = srcData as Calvetix.GCKeyValueMetaData.IIDDataCollection;
            if (orc == null)
                return;
            // Only source data that is a collection with the same ID is accepted; anything else is
            // ignored.
            if (srcData.GetID() != _wrappedMetaData.GetID())
                return;
            _wrappedMetaData = new CollectionFilterMetaDataWrap(orc);
            var value = _wrappedMetaData.GetValue() as Calvetix.GCKeyValueMetaData.IValueCollection;
            if (value == null)
                return;
            // New source data resets both the current value and the baseline, fires the validate
            // trigger with the collection itself, refreshes the UI and revalidates. It does not
            // mark the receiver dirty.
            _currentValue = value;
            _oldValue = _currentValue.CreateChanged(_currentValue.ToList());
            _triggerAction.FireValidateAction(_currentValue);
            if (_ui != null)
                _ui.UpdateDisplay();
            ValidateCollection();
        }

        public bool InErrorState
        {
            get
            {
                // A disabled view model never reports an error, whatever _inError holds.
                if (!_enabled)
                    return false;
                return _inError;
            }
            set
            {
                _inError = value;
            }
        }
        public string GetRangeDisplayInfo()
        {
            return _wrappedMetaData.GetRangeInformation();
        }

        public bool IsDirty
        {
            get { return !_currentValue.AreSame(_oldValue); }
        }
        public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
        {
            _receiver = receiver;
        }
        public void ReleaseDirtyFlagReciever()
        {
            _receiver = null;
        }
        public bool Visible
        {
            get { return _wrappedMetaData.IsVisible(); }
            // Visibility comes only from the metadata; writes are ignored.
            set { }
        }
        // INotifyPropertyChanged メンバ
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged == null)
                return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #region IDataErrorInfo Members

        public string Error
        {
            get { return _errorMessage; }
            set
            {
                _errorMessage = value;
                NotifyPropertyChanged("Error"); InErrorState = !string.IsNullOrEmpty(_errorMessage);
            }
        }

        public string this[string columnName]
        {
            // Every column gets the same whole-collection message.
            get { return _errorMessage; }
        }
        #endregion
        public void TakeSnapShot()
        {
            _snapShot = _currentValue.CreateChanged( _currentValue.ToList());
        }
        public void ResetToSnapShot()
        {
            // Before any TakeSnapShot this does nothing.
            if (_snapShot == null)
                return;
            _currentValue = _snapShot.CreateChanged(_snapShot.ToList());
            FireDirtyFlagEvent();
        }

        public void InjectDependency(IViewModel viewModel)
        {
            // Registers the dependency with the collection object that is current at this moment.
            _triggerAction.AddDependency(viewModel, _currentValue);
        }

        public virtual void FireDependentAction(Calvetix.GCKeyValueMetaData.IValueAbstruct value) { }


        protected Calvetix.GCKeyValueMetaData.IValueCollection GetValue()
        {
            return _currentValue;
        }
        protected void SetValue(Calvetix.GCKeyValueMetaData.IValueCollection value)
        {
            // Takes the items of the given collection but keeps the current collection as the
            // CreateChanged source.
            _currentValue = _currentValue.CreateChanged(value.ToList());
            FireDirtyFlagEvent();
        }

        public bool IsFilter(int columnNo)
        {
            return _wrappedMetaData.IsFilter(columnNo);
        }
        public List<Calvetix.GCKeyValueMetaData.INamedString> GetFilteredNamedValues(int columnNo,string filterValue)
        {
            return _wrappedMetaData.GetFilteredNamedValues(columnNo, filterValue);
        }

        public List<ColumnError> ColumnErrors 
        {
            get 
            {
                // Returns whatever the last ValidateCollection collected.
                return _columnErrorList.GetColumnErrors();   
            }
        }
    }
}
