/*
 * Holds the editable rows of a table-style input field as a value collection and reports changes,
 * errors and dirtiness to the surrounding UI. Each edit builds a new element list, replaces
 * _currentValue with CreateChanged of it, and calls FireDirtyFlagEvent, which redraws the attached
 * IUpdatableUI and, when a dirty receiver is attached, marks it dirty and fires validate actions
 * for dependent view models. _oldValue is the baseline refreshed by a successful SetDataTo, by
 * Update and by SetUpCurrentAndOldValue, and IsDirty compares against it. ValidateCollection runs
 * the metadata's validation, with values from other view models when the metadata needs them, and
 * publishes the message through Error and per-cell errors through ColumnErrors and the UI.
 */
using System;
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// テーブル型入力欄用のVM
    /// </summary>
    public class ViewModelCollection : IViewModelCollection, IDataErrorInfo
    {
        /// <summary>
        /// Update replaces this with the incoming collection, so ID, display name, read-only state
        /// and visibility follow the latest data.
        /// </summary>
        IIDMetaDataCollection _collectionMetaData;

        IValueCollection _currentValue;
        /// <summary>
        /// Baseline for IsDirty: the rows as last loaded or successfully saved.
        /// </summary>
        IValueCollection _oldValue;
        /// <summary>
        /// Null until TakeSnapShot, so ResetToSnapShot does nothing before the first snapshot.
        /// </summary>
        IValueCollection _snapShot;
        string _errorMessage;
        /// <summary>
        /// Starts true; while false, InErrorState reports no error even if _inError is set.
        /// </summary>
        bool _enabled = true;
        bool _readOnly;
        IUIDirtyFlagReceiver _receiver;
        IUpdatableUI _ui;
        bool _inError;

        public ViewModelCollection(IIDDataCollection idDataCollection)
        {
            _collectionMetaData = idDataCollection;

            // The cast assumes GetValue returns an IValueCollection; current and baseline both
            // start from the loaded rows.
            _currentValue = idDataCollection.GetValue() as IValueCollection;
            _oldValue = _currentValue.CreateChanged(_currentValue.ToList());
        }

        /// <summary>
        /// Dirty要求と変更通知をする
        /// </summary>
        private void FireDirtyFlagEvent()
        {
            // The UI is redrawn even with no receiver, but dirty marking and dependent validation
            // happen only while a receiver is attached, so edits made before SetDirtyFlagReciever
            // or after ReleaseDirtyFlagReciever trigger neither.
            if (_ui != null)
            {
                _ui.UpdateDisplay();
            }

            if (_receiver == null)
            {
                return;
            }
            _receiver.SetDirty();

            _triggerAction.FireValidateAction(_currentValue);
        }

        /// <summary>
        /// 行を追加する
        /// </summary>
        /// <param name="rowIndex"></param>
        public void InsertNewAt(int rowIndex)
        {
            var valueList = _currentValue.ToList();
            var entryMeta = _collectionMetaData.GetEntryMetaData();
            // An index at or past the end appends; with 3 rows, rowIndex 3 or 7 both add the
            // default row as row 3.
            if (_currentValue.Count() <= rowIndex)
            {
                valueList.Add(entryMeta.GetDefault());
                _currentValue = _currentValue.CreateChanged(valueList);
                FireDirtyFlagEvent();
                return;
            }

            // Otherwise the default row is inserted at rowIndex, moving that row and the later
            // ones down by one.
            valueList.Insert(rowIndex, entryMeta.GetDefault());
            _currentValue = _currentValue.CreateChanged(valueList);

            FireDirtyFlagEvent();
        }

        /// <summary>
        /// 指定した行を削除する
        /// </summary>
        /// <param name="rowIndex"></param>
        public void RemoveAt(int rowIndex)
        {
            var valueList = _currentValue.ToList();
            // An index past the end is ignored without firing any change.
            if (_currentValue.Count() <= rowIndex)
            {
                return;
            }
            valueList.RemoveAt(rowIndex);
            _currentValue = _currentValue.CreateChanged(valueList);

            FireDirtyFlagEvent();
        }

        /// <summary>
        /// クリアする
        /// </summary>
        public void Clear()
        {
            // Replaces the rows with an empty collection and fires the change even when it was
            // already empty.
            _currentValue = _currentValue.CreateChanged(new List<IValueAbstruct>());
            FireDirtyFlagEvent();
        }

        /// <summary>
        /// 指定行の値を返す
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public IValueAbstruct GetViewElement(int rowIndex)
        {
            // Returns null for an index past the end instead of throwing.
            if (_currentValue.Count() <= rowIndex)
            {
                return null;
            }

            return _currentValue.ElementAt(rowIndex);
        }

        /// <summary>
        /// 行数を返す
        /// </summary>
        /// <returns></returns>
        public int Count()
        {
            return _currentValue.Count();
        }

        /// <summary>
        /// 値をセットする
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="value"></param>
        public void SetViewValue(int rowIndex, IValueAbstruct value)
        {
            // An out-of-range index or a null value leaves the rows untouched and fires nothing.
            if ((_currentValue.Count() <= rowIndex)
                || (value == null))
            {
                return;
            }
            var valueList = _currentValue.ToList();
            // Removing and inserting at the same index replaces the row in place.
            valueList.RemoveAt(rowIndex);

            valueList.Insert(rowIndex, value);

            if (_collectionMetaData is IMetaDataCollectionElementNullValueCheck)
            {
                var checker = _collectionMetaData as IMetaDataCollectionElementNullValueCheck;
                var count = valueList.Count();
                // Scans backwards from the last row, lowering count to the index of each trailing
                // row the metadata calls null, and stops at the first row that is not; rows A, B,
                // null, null end with count 2.
                for (int idx = valueList.Count() - 1; 0 <= idx; idx--)
                {
                    if (!checker.IsNullValueForSetAtLast(idx, valueList[idx]))
                    {
                        break;
                    }
                    count = idx;
                }

                // Removes every row from the end down to count, so the example keeps A and B; if
                // all rows are null, count reaches 0 and every row goes, including the one just
                // set.
                for (int idx = valueList.Count() - 1; count <= idx; idx--)
                {
                    valueList.RemoveAt(idx);
                }

            }

            _currentValue = _currentValue.CreateChanged(valueList);
            FireDirtyFlagEvent();
        }

        /// <summary>
        /// コレクションの検証
        /// </summary>
        public void ValidateCollection()
        {
            // Metadata that validates against other view models gets the related values collected
            // by FireDependentAction; other metadata validates only the rows.
            var scrappedMetaData = _collectionMetaData as IMetaDataDependentValidate;
                 
            var result = scrappedMetaData == null ?
                    _collectionMetaData.Validate(_currentValue) :
                    scrappedMetaData.Validate(_elementRelatedValues ,_currentValue);

            // Setting Error also raises its change notification and sets InErrorState whenever the
            // message is non-empty.
            Error = result.GetMessage();

            var columnResult = result as IValidationResultCollection;
            // Column errors are rebuilt on each run from the failing member results only, with
            // their row and ID.
            _columnErrorList.Clear();
            if (columnResult != null)
            {
                foreach (var memberResult in columnResult.GetMemberResults().Where(one => !one.GetResult()))
                {
                    _columnErrorList.Add(memberResult.Row , memberResult.ID , memberResult.GetMessage());
                }
            }

            // Without an attached UI, only the error state and column errors are updated.
            if (_ui == null) return;

            // A result without per-cell detail clears all cell errors in the UI.
            if (columnResult == null)
            {
                _ui.ClearCellsError();
                return;
            }

            _ui.UpdateCellsError(columnResult);
        }

        /// <summary>
        /// 要素の metadata
        /// </summary>
        /// <returns></returns>
        public IIDMetaData GetEntryMetaData()
        {
            return _collectionMetaData.GetEntryMetaData();
        }

        /// <summary>
        /// 更新可能な UI
        /// </summary>
        /// <param name="ui"></param>
        public void SetUpdatableUI(IUpdatableUI ui)
        {
            _ui = ui;
        }

        // IViewModel インターフェイスの実装

        public string ID
        {
            get { return _collectionMetaData.GetID(); }
        }

        public string DisplayName
        {
            get { return _collectionMetaData.GetDisplayName(); }
        }

        /// <summary>
        /// 値を設定する
        /// </summary>
        /// <param name="targetData"></param>
        /// <returns></returns>
        public EUpdateResult SetDataTo(IIDData targetData)
        {
            var currentValue = _currentValue;

            // Entry metadata that ignores some elements when saving converts the rows to the
            // stored format; only the value sent to targetData is converted, and _currentValue
            // keeps the rows as edited.
            if (_collectionMetaData.GetEntryMetaData() is IMetaDataCollectionElementIgnoreInSet)
            {
                var checker = _collectionMetaData.GetEntryMetaData() as IMetaDataCollectionElementIgnoreInSet;
                var set = new List<IValueAbstruct>();
                set.AddRange(_currentValue.ToList());

                var setted = checker.ConvertToValueSetFormat(set);
                currentValue = _currentValue.CreateChanged(setted);
            }
            var result = targetData.Update(currentValue);
            // Only a successful update moves the baseline, and it takes the unconverted rows, so a
            // failed update leaves the model dirty.
            if (result == EUpdateResult.Success)
            {
                _oldValue = _currentValue.CreateChanged(_currentValue.ToList());
            }
            return result;
        }

        public EUpdateResult RestoreTo(IIDData targetData)
        {
            // Writes the current rows without the element conversion and without moving the
            // baseline.
            return targetData.Update(_currentValue);
        }

        public bool Readonly
        {
            get
            {
                // Read-only metadata takes priority: the getter reports true and the setter
                // ignores the value without notifying.
                if (_collectionMetaData.IsReadonly())
                {
                    return true;
                }
                return _readOnly;
            }
            set
            {
                if (_collectionMetaData.IsReadonly())
                {
                    return;
                }
                _readOnly = value;
                // The notification lets bound controls pick up the new read-only state.
                NotifyPropertyChanged("Readonly");
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                // No change notification is raised here, unlike Readonly.
                _enabled = value;
            }
        }      

        /// <summary>
        /// 自分以外の方がUpdateされた時
        /// </summary>
        /// <param name="srcData"></param>
        public void Update(IIDData srcData)
        {
            var newCollection = srcData as IIDDataCollection;
            if (newCollection == null)
            {
                return;
            }

            // Data for another ID is ignored, so only the matching collection refreshes this
            // model.
            if (srcData.GetID() != _collectionMetaData.GetID())
            {
                return;
            }

            // The metadata is replaced before the value check, so an incoming collection whose
            // value is not an IValueCollection updates the metadata but leaves the rows alone.
            _collectionMetaData = newCollection;
            var collectionValue = newCollection.GetValue() as IValueCollection;
            if (collectionValue == null)
            {
                return;
            }

            // Replacing both current and baseline leaves the model not dirty after an outside
            // refresh; dependents are told first, then the UI redraws and the rows are
            // revalidated.
            _currentValue = collectionValue;
            _oldValue = collectionValue.CreateChanged(collectionValue.ToList());

            _triggerAction.FireValidateAction(_currentValue);

            if (_ui != null)
            {
                _ui.UpdateDisplay();
            }
            ValidateCollection();

        }

        public bool InErrorState
        {
            get
            {
                // A disabled model never reports an error, whatever was set.
                if (!_enabled)
                {
                    return false;
                }

                return _inError;
            }
            set
            {
                _inError = value;
            }
        }

        public string GetRangeDisplayInfo()
        {
            // Fills the resource message with the metadata's range text.
            return String.Format(GenericUIResource.Message_ValueIsNotCorrect,
                _collectionMetaData.GetRangeInformation()
                );
        }


        public bool IsDirty
        {
            get
            {
                // Compared through AreSame rather than by reference, because every edit creates a
                // new collection object.
                return !_currentValue.AreSame(_oldValue);
            }
        }

        /// <summary>
        /// ダーティ要求の受けＩＦ
        /// </summary>
        /// <param name="receiver"></param>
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
            get
            {
                // Visibility comes only from the metadata, defaulting to true; the setter ignores
                // values so a binding cannot change it.
                var visible = _collectionMetaData as IMetaDataVisible;
                if (visible == null)
                {
                    return true;
                }
                return visible.IsVisible();
            }
            set
            {               
            }
        }


        // INotifyPropertyChanged 実装-----------

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        // IDataErrorInfo 実装 ---------------
        public string Error
        {
            get { return _errorMessage; }
            set
            {
                _errorMessage = value;
                NotifyPropertyChanged("Error");

                // Any non-empty message puts the model in error, and an empty or null one clears
                // it.
                InErrorState = !string.IsNullOrEmpty(_errorMessage);
            }
        }

        public string this[string columnName]
        {
            get
            {
                // Every column name gets the same collection-wide message.
                return _errorMessage;
            }
        }

        /// <summary>
        /// 失敗時原状回復のためのスナップショット取る
        /// </summary>
        public void TakeSnapShot()
        {
            // Lets ResetToSnapShot bring the rows back to this point.
            _snapShot = _currentValue.CreateChanged(_currentValue.ToList());
        }

        /// <summary>
        /// スナップショットの状態に戻す
        /// </summary>
        public void ResetToSnapShot()
        {
            if (_snapShot == null)
            {
                return;
            }
            // Rebuilds the rows from the snapshot and fires the change; the snapshot is kept, so
            // it can be restored again.
            _currentValue = _snapShot.CreateChanged(_snapShot.ToList());
            FireDirtyFlagEvent();
        }

        /// <summary>
        /// 連動の依存関係の設定
        /// </summary>
        /// <param name="viewModel"></param>
        public void InjectDependency(IViewModel viewModel)
        {
            // This trigger is the one whose FireValidateAction runs after edits, in Update and in
            // SetUpCurrentAndOldValue.
            _triggerAction.AddDependency(viewModel, _currentValue);
        }

        /// <summary>
        /// 依存する値の変更を受けて再検証する
        /// </summary>
        /// <param name="value"></param>
        public virtual void FireDependentAction(IValueAbstruct value)
        {
            // Keeps at most one value per ID by replacing any earlier value with the same ID, then
            // revalidates against the new set.
            _elementRelatedValues.RemoveAll(one => one.GetID() == value.GetID());
            _elementRelatedValues.Add(value);
            ValidateCollection();
        }

        /// <summary>
        /// ValueCollectionの取得
        /// </summary>
        /// <returns></returns>
        public IValueCollection GetValue()
        {
            return _currentValue;
        }

        /// <summary>
        /// ValueCollectionのセット
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(IValueCollection value)
        {
            // The baseline is left alone, so unlike SetUpCurrentAndOldValue the new rows can make
            // the model dirty.
            _currentValue = _currentValue.CreateChanged(value.ToList());
            FireDirtyFlagEvent();
        }

        public List<IValueAbstruct> GetElementRelatedValues()
        {
            // Returns a new list so callers cannot change the stored list.
            var list = new List<IValueAbstruct>();
            list.AddRange(_elementRelatedValues);
            return list;
        }

        public void SetUpCurrentAndOldValue(IValueCollection value)
        {   
            // Current and baseline are both set from the given rows, so the result is not dirty;
            // it then validates and notifies dependents without redrawing or marking dirty.
            _currentValue = _currentValue.CreateChanged(value.ToList());
            _oldValue = _currentValue.CreateChanged(value.ToList());
            ValidateCollection();
            _triggerAction.FireValidateAction(_currentValue);
        }

        // カラム単位でのエラー

        DependentActionTrigger _triggerAction = new DependentActionTrigger();

        /// <summary>
        /// Values from other view models, one per ID, used by dependent validation.
        /// </summary>
        List<IValueAbstruct> _elementRelatedValues = new List<IValueAbstruct>();
        ColumnErrorList _columnErrorList = new ColumnErrorList();
        public List<ColumnError> ColumnErrors
        {
            get
            {
                return _columnErrorList.GetColumnErrors();
            }

        }
    }
}
