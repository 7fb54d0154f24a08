/*
 * Keeps a switching program as a sorted list of switching times inside a ViewModelCollection, and
 * presents it as consecutive sections that start at 0. Add, edit and delete all read the current
 * sections from SwitchDataList and turn them back into a list of boundary times. They then sort
 * that list and rebuild the whole collection through UpDateInternalViewModel. Text input is first
 * parsed and checked against the entry metadata, and ValidateData then checks order and overlap
 * against the flagged sections. The remaining members pass the view-model interfaces through to
 * the wrapped collection, and Update also refreshes the UI once SetUpdatableUI has supplied one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericUI;
namespace Calvetix.GCDriver.GC2030UI.Method
{
    public class AftSwitchingProgramData : IViewModelAFTSwitchingProgram
    {
        #region Members
        /// <summary>
        /// Set only through SetUpdatableUI; until then Update skips the display refresh.
        /// </summary>
        IUpdatableUI _ui;
        /// <summary>
        /// Holds only the boundary times, one double per row; the fixed start at 0 and the
        /// open-ended last section are not stored.
        /// </summary>
        ViewModelCollection _swPrgDataCollection;
        /// <summary>
        /// Its default value is the template from which every stored or validated double is built
        /// with CreateChanged.
        /// </summary>
        IIDMetaData _metaData;
        #endregion

        /// <summary>
        /// Rebuilt from the collection on every access, so callers get a fresh list each time.
        /// Example: stored times [2, 5] give (0,2,false), (2,5,true), (5,+inf,false).
        /// </summary>
        public List<SwitchData> SwitchDataList
        {
            get
            {
                // With no stored times the result is empty, without even the open-ended section.
                if (_swPrgDataCollection.Count() <= 0)
                {
                    return new List<SwitchData>();
                }

                double tempStart = 0;
                bool toggle = false;

                List<SwitchData> returnList = new List<SwitchData>();   
                for (int i = 0; i < _swPrgDataCollection.Count(); i++)
                {
                    IValueDouble tempItem = _swPrgDataCollection.GetViewElement(i) as IValueDouble;
                    // A row that is not an IValueDouble is skipped without flipping the flag, so
                    // the following rows keep the alternation.
                    if (tempItem == null)
                    {
                        continue;
                    }
                    returnList.Add(new SwitchData(tempStart, tempItem.GetValue(), toggle));
                    tempStart = tempItem.GetValue();
                    toggle = !toggle;
                }

                // The closing section always runs from the last boundary to positive infinity with
                // the flag false, whatever the parity of the stored count.
                returnList.Add(new SwitchData(tempStart, double.PositiveInfinity, false));
                return returnList;
            }
        }

        private void UpDateInternalViewModel(List<double> startTimeList)
        {
            // The old rows are cleared before the default check, so a default that is not an
            // IValueDouble leaves the collection empty.
            _swPrgDataCollection.Clear();

            IValueDouble tempData = _metaData.GetDefault() as IValueDouble;
            if (tempData == null)
            {
                return;
            }

            for (int i = 0; i < startTimeList.Count(); i++)
            {
                // Rows are inserted in list order, so the collection ends up in the order of
                // startTimeList, which the callers sort first.
                _swPrgDataCollection.InsertNewAt(i);
                _swPrgDataCollection.SetViewValue(i, tempData.CreateChanged(startTimeList[i]));
            }
        }

        public AftSwitchingProgramData(IIDDataCollection idDataCollection)
        {
            _swPrgDataCollection = new ViewModelCollection(idDataCollection);
            _metaData = idDataCollection.GetEntryMetaData();
        }

        public bool AddAndValidateData(string startTimeStr, string endTimeStr, out string errMsg)
        {
            bool rv;

            double startTime;

            // Both strings are parsed before anything changes, and the first failure returns its
            // metadata message unchanged.
            rv = StringToDoubleValue(startTimeStr, out startTime, out errMsg);
            if (rv != true)
            {
                return rv;
            }

            double endTime;
            rv = StringToDoubleValue(endTimeStr, out endTime, out errMsg);
            if (rv != true)
            {
                return rv;
            }

            rv = AddAndValidateData(startTime, endTime, out errMsg);
            return rv;
        }

        public bool AddAndValidateData(double startTime, double endTime, out string errMsg)
        {
            // Row index -1 matches no row, so the new pair is compared with every flagged section.
            bool rv = ValidateData(-1, startTime, endTime, out errMsg);
            if (rv == true)
            {
                List<SwitchData> currentList = SwitchDataList;

                List<double> newStartList = new List<double>();
                // Starting at 1 skips the fixed 0 start and recovers exactly the stored times.
                for (int i = 1; i < currentList.Count; i++)
                {
                    newStartList.Add(currentList[i].StartTime);
                }
                // Example: stored [2, 5] plus (8, 10) becomes [2, 5, 8, 10], which adds a flagged
                // section (8,10) followed by (10,+inf).
                newStartList.Add(startTime);
                newStartList.Add(endTime);
                newStartList.Sort();

                UpDateInternalViewModel(newStartList);
            }

            return rv;
        }

        public bool EditAndValidateData(int index, string startTimeStr, string endTimeStr, out string errMsg)
        {
            bool rv;

            double startTime;
            rv = StringToDoubleValue(startTimeStr, out startTime, out errMsg);
            if (rv != true)
            {
                return rv;
            }

            double endTime;
            rv = StringToDoubleValue(endTimeStr, out endTime, out errMsg);
            if (rv != true)
            {
                return rv;
            }

            rv = EditAndValidateData(index, startTime, endTime, out errMsg);
            return rv;
        }

        public bool EditAndValidateData(int index, double newStartTime, double newEndTime, out string errMsg)
        {
            // Passing index keeps the edited section from being reported as overlapping itself.
            bool rv = ValidateData(index, newStartTime, newEndTime, out errMsg);
            if (rv == true)
            {
                List<SwitchData> currentList = SwitchDataList;

                List<double> newStartList = new List<double>();
                for (int i = 1; i < currentList.Count(); i++)
                {
                    newStartList.Add(currentList[i].StartTime);
                }
                // newStartList[k] is the start of section k+1, so index-1 holds this section's
                // start and index holds its end. Example: [2,5,8,10] with index 3 changed to
                // (7,11) becomes [2,5,7,11].
                if (index - 1 >= 0 && index - 1 < newStartList.Count())
                {
                    newStartList[index - 1] = newStartTime;
                }
                if (index < newStartList.Count())
                {
                    newStartList[index] = newEndTime;
                }
                // Sorting restores order if the new times move past a neighbouring boundary.
                newStartList.Sort();

                UpDateInternalViewModel(newStartList);
            }
            return rv;
        }

        public void DeleteData(List<int> deleteIndexList)
        {
            List<SwitchData> currentList = SwitchDataList;

            List<double> newStartList = new List<double>();
            // A deleted section drops its start time, and a deleted flagged section also drops its
            // end (the next start). Example: deleting row 1 (2,5) from [2,5,8,10] leaves [8,10].
            for (int i = 1; i < currentList.Count(); i++)
            {
                if (deleteIndexList.Contains(i) != true)
                {
                    if ((deleteIndexList.Contains(i - 1) && currentList[i - 1].Is2nd) != true)
                    {
                        newStartList.Add(currentList[i].StartTime);
                    }
                }
            }
            newStartList.Sort();

            UpDateInternalViewModel(newStartList);
        }

        #region -- Validation --

        private bool StringToDoubleValue(string timeStr, out double timeValue, out string errMsg)
        {
            try
            {
                timeValue = Convert.ToDouble(timeStr);
            }
            catch (Exception)
            {
                // そのままだと不定になってValidateが成功する可能性があるので、必ずエラーになるようにしておく
                timeValue = double.NaN;
            }
            
            // Without a double default nothing can be validated, so parsing reports failure with
            // an empty message.
            IValueDouble dependentValue = _metaData.GetDefault() as IValueDouble;
            if (dependentValue == null)
            {
                timeValue = double.NaN;
                errMsg = string.Empty;
                return false;
            }
            
            // Range and format rules come from the metadata; both the message and the result are
            // its own.
            var result = _metaData.Validate(dependentValue.CreateChanged(timeValue));
            errMsg = result.GetMessage();
            return result.GetResult();
        }
        private bool ValidateData(int rowIndex, double startTime, double endTime, out string errMsg)
        {
            bool rv = true;
            errMsg = string.Empty;

            // Check StartTime < EndTime
            if (startTime >= endTime)
            {
                rv = false;
                errMsg = MethodUIResources.AFTSwPrg_Message_StartTimeLarger;
                return rv;
            }

            // Check TimeTable overlap
            for (int  i = 0; i < SwitchDataList.Count; i++)
            {
                if (i == rowIndex)
                {
                    continue;
                }
                // Only flagged sections are compared, so the pair may fall inside an unflagged
                // gap.
                if (SwitchDataList[i].Is2nd != true)
                {
                    continue;
                }

                if (startTime < SwitchDataList[i].StartTime)
                {
                    // Touching counts as overlap: with (2,5) stored, a new (0,2) fails because 2
                    // >= 2.
                    if (endTime >= SwitchDataList[i].StartTime)
                    {
                        rv = false;
                        errMsg = MethodUIResources.AFTSwPrg_Message_SetDiffSection;
                        break;
                    }
                }
                else if (startTime >= SwitchDataList[i].StartTime && startTime <= SwitchDataList[i].EndTime)
                {
                    rv = false;
                    errMsg = MethodUIResources.AFTSwPrg_Message_SetDiffSection;
                    break;
                }
            }

            return rv;
        }
        #endregion

        #region -- IViewModelCollection member --
        /// <summary>
        /// These members act on the collection directly and skip the sorting and validation that
        /// the Add, Edit and Delete methods apply.
        /// </summary>
        public int Count()
        {
            return _swPrgDataCollection.Count();
        }

        public void InsertNewAt(int rowIndex)
        {
            _swPrgDataCollection.InsertNewAt(rowIndex);
        }

        public void RemoveAt(int rowIndex)
        {
            _swPrgDataCollection.RemoveAt(rowIndex);
        }

        public void Clear()
        {
            _swPrgDataCollection.Clear();
        }

        public IValueAbstruct GetViewElement(int rowIndex)
        {
            return _swPrgDataCollection.GetViewElement(rowIndex);
        }

        public void SetViewValue(int rowIndex, IValueAbstruct value)
        {
            _swPrgDataCollection.SetViewValue(rowIndex, value);
        }

        public void ValidateCollection()
        {
            _swPrgDataCollection.ValidateCollection();
        }

        public IIDMetaData GetEntryMetaData()
        {
            return _swPrgDataCollection.GetEntryMetaData();
        }
        #endregion

        #region -- IViewModelDependent member --
        public void SetUpdatableUI(IUpdatableUI ui)
        {
            _ui = ui;
        }
        #endregion

        #region -- IViewModel member --
        public string ID
        {
            get
            {
                return _swPrgDataCollection.ID;
            }
        }

        public string DisplayName
        {
            get
            {
                return _swPrgDataCollection.DisplayName;
            }
        }

        public bool Enabled
        {
            get
            {
                return _swPrgDataCollection.Enabled;
            }
            set
            {
                _swPrgDataCollection.Enabled = value;
            }
        }

        /// <summary>
        /// The display is refreshed only after the collection has taken the new source data.
        /// </summary>
        public void Update(IIDData srcData)
        {
            _swPrgDataCollection.Update(srcData);

            if (_ui != null)
            {
                _ui.UpdateDisplay();
            }
        }

        public bool Visible
        {
            get
            {
                return _swPrgDataCollection.Visible;
            }
            set
            {
                _swPrgDataCollection.Visible = value;
            }
        }
        #endregion

        #region -- INotifyPropertyChanged member --
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region -- INotifyPropertyChanged helper --
        protected void NotifyPropertyChanged(string propertyName)
        {
            // Returns early when nobody has subscribed, because raising the event would otherwise
            // dereference null.
            if (PropertyChanged == null)
            {
                return;
            }

            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region -- IDataErrorInfo member --
        public string Error
        {
            get
            {
                return _swPrgDataCollection.Error;
            }
        }

        public string this[string columnName]
        {
            get
            {
                return _swPrgDataCollection[columnName];
            }
        }
        #endregion

        #region -- IViewModelWritable member --
        public bool Readonly
        {
            get
            {
                return _swPrgDataCollection.Readonly;
            }
            set
            {
                // Readonly is the only setter here that raises PropertyChanged; Enabled, Visible
                // and InErrorState change silently.
                _swPrgDataCollection.Readonly = value;
                NotifyPropertyChanged("Readonly");
            }
        }
        public bool IsDirty
        {
            get
            {
                return _swPrgDataCollection.IsDirty;
            }
        }

        /// <summary>
        /// Writing to or restoring the target is left entirely to the wrapped collection.
        /// </summary>
        public EUpdateResult SetDataTo(IIDData targetData)
        {
            return _swPrgDataCollection.SetDataTo(targetData);
        }

        public EUpdateResult RestoreTo(IIDData targetData)
        {
            return _swPrgDataCollection.RestoreTo(targetData);
        }

        public bool InErrorState
        {
            get
            {
                return _swPrgDataCollection.InErrorState;
            }
            set
            {
                _swPrgDataCollection.InErrorState = value;
            }
        }
        #endregion

        public string GetRangeDisplayInfo()
        {
            return _swPrgDataCollection.GetRangeDisplayInfo();
        }

        public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
        {
            _swPrgDataCollection.SetDirtyFlagReciever(receiver);
        }

        public void ReleaseDirtyFlagReciever()
        {
            _swPrgDataCollection.ReleaseDirtyFlagReciever();
        }

        /// <summary>
        /// The snapshot covers the wrapped collection, so ResetToSnapShot also undoes rebuilds made
        /// by add, edit or delete.
        /// </summary>
        public void TakeSnapShot()
        {
            _swPrgDataCollection.TakeSnapShot();
        }

        public void ResetToSnapShot()
        {
            _swPrgDataCollection.ResetToSnapShot();
        }

        public void InjectDependency(IViewModel viewModel)
        {
            _swPrgDataCollection.InjectDependency(viewModel);
        }

        public void FireDependentAction(IValueAbstruct value)
        {
            _swPrgDataCollection.FireDependentAction(value);
        }

        /// <summary>
        /// Column errors come from the wrapped collection, not from ValidateData.
        /// </summary>
        public List<ColumnError> ColumnErrors
        {
            get
            {
                return _swPrgDataCollection.ColumnErrors;
            }
        }
    }
}
