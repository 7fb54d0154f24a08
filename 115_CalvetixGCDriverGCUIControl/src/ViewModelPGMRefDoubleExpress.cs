/*
 * Wraps a ViewModelCollection of table rows and keeps one double column of row 0 in step with a
 * separate initial-value view model. Most members forward to the inner collection. Edits that
 * touch row 0 (InsertNewAt(0), RemoveAt(0), SetViewValue(0, ...)) push that column out to the
 * initial-value model. Any property change on the initial-value model pulls its Value back into
 * row 0. SetDataTo and RestoreTo write rows whose row-0 column holds the model's InternalXMLValue,
 * converting first when the metadata supports it. Until SetInitialValueViewModel supplies a model
 * and a column ID, the syncing, the row-0 replacement and ValidateCollection all do nothing.
 */
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// 特殊な（PGM_REF（参照PGM）の 第1入力行と[初期値]入力欄がデータを連動させる形のもの）
    /// PGM_REFは、UI上は、入力可能行が3行のテーブル（PGM_DOUBLE相当）を表示し、さらにUI上で、
    /// [初期値」というラベルの入力欄が配置されており、PGM_REF行リストの、1行目の入力と[初期値]の入力と同期している。
    /// そういった制御を実現するため、通常のViewModelCollectionとは異なるビューモデルコレクションと位置づけ、
    /// 内部にviewModelCollectionを含み委譲する、こういった構造になっている。
    /// </summary>
    public class ViewModelPGMRefDoubleExpress : IViewModelPGMRefDoubleExpress
    {
        /// <summary>
        /// UI上では、3行ビューを持つPGM_REFの要素をビューモデル化したもの
        /// ほぼこれに処理を委譲するが、Dirty判定や、格納値を特殊化しているのため、このビューモデル単体でデータそのものに関する処理を実装する必要がある。
        /// </summary>
        private ViewModelCollection _pgmDisplayViewModel;

        /// <summary>
        /// システム上、特別扱いされるIDを持つPGM_REF型
        /// </summary>
        readonly IIDMetaDataCollection _collectionMetaData;

        /// <summary>
        /// [初期値』入力欄に関連付けたビューモデル
        /// </summary>
        private IViewModelDouble _initialValueViewModel;

        /// <summary>
        /// PGM_REF制御を実装しているコラムに相当する要素のID
        /// </summary>
        private string _valueElementID = string.Empty;

        /// <summary>
        /// [初期値」入力欄を独自制御するビューモデルコレクション
        /// </summary>
        /// <param name="idDataCollection">Pgm Refのメタデータ</param>
        public ViewModelPGMRefDoubleExpress(IIDDataCollection idDataCollection)
        {
            // Both fields refer to the same object: the inner collection is built from it, and the
            // field keeps it for the metadata casts used in conversion and validation.
            _pgmDisplayViewModel = new ViewModelCollection(idDataCollection);
            _collectionMetaData = idDataCollection;
        }

        /// <summary>
        /// この特殊なビューモデルコレクションにおいて、UI同士を連動させるため、
        /// 特殊化対象は、意図的にViewModelから「ビューモデルDouble」へとタイプアップしています。
        /// </summary>
        /// <param name="initialValue">[初期値」入力UIに紐付け統括する、特殊なビューモデル</param>
        public void SetInitialValueViewModel(IViewModelDouble initialValue, string correspondingValueID)
        {
            this._initialValueViewModel = initialValue;
            _valueElementID = correspondingValueID;

            if (_initialValueViewModel != null)
            {
                // Any property change on the model, whichever property it is, triggers the
                // handler.
                _initialValueViewModel.PropertyChanged += _initialvalueViewModel_PropertyChanged;
            }
        }

        /// <summary>
        /// 初期値入力値に変更があった場合、元ビューモデルの1つ目の要素に格納する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _initialvalueViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Rebuilds the whole row list with row 0's column replaced by the model's display
            // Value, then hands the list to the inner collection.
            _pgmDisplayViewModel.SetUpCurrentAndOldValue(GetCurrentDisplayValue());

            if (_ui != null)
            {
                // The UI is refreshed only once one has been registered through SetUpdatableUI.
                _ui.UpdateDisplay();
            }
        }

        /// <summary>
        /// 以下スーパークラスへの処理の委譲
        /// </summary>
        #region Delegate
        public int Count()
        {
            return _pgmDisplayViewModel.Count();
        }

        /// <summary>
        /// 参照PGM第1入力行に対し、何らかのコマンドが発生した時に、
        /// [初期値]に相当する変数を更新する。
        /// </summary>
        private void UpdateInitViewModelByPGM1stRow()
        {
            // Without both a linked model and a column ID there is nothing to sync.
            if (string.IsNullOrEmpty(_valueElementID) || (_initialValueViewModel == null))
            {
                return;
            }

            IValueStruct pgmDetailValue = _pgmDisplayViewModel.GetViewElement(0) as IValueStruct;
            if (pgmDetailValue == null)
            {
                return;
            }

            // Finds the column by ID among row 0's fields; a missing field or a non-double field
            // ends the sync.
            var targetValue = pgmDetailValue.FirstOrDefault(one => one.GetID() == _valueElementID) as IValueDouble;
            if (targetValue == null)
            {
                return;
            }

            // Expression-capable models take the value through SetExternalValue. The return stops
            // Value from also being assigned.
            var expressionViewModel = _initialValueViewModel as IViewModelInputExpression;
            if (expressionViewModel != null)
            {
                expressionViewModel.SetExternalValue(targetValue.GetValue());
                return;
            }

            _initialValueViewModel.Value = targetValue.GetValue();
        }

        /// <summary>
        /// PGM_REFに相当する複数要素リスト = IValueCollectionに対し、デフォルト値でカラムを挿入する。
        /// このタイミングで、XMLへの格納を変えたりするだけ。
        /// </summary>
        /// <param name="currentValue">現在表示している、PGM_REF1行分のValue要素</param>
        /// <param name="rowIndex">挿入行インデックス</param>
        /// <param name="defaultValue">挿入する値</param>
        /// <returns>ビュー上に挿入した結果のValue要素</returns>
        private IValueCollection CreateInserted(IValueCollection currentValue, int rowIndex, IValueAbstruct defaultValue)
        {
            var newcurrentValuelist = currentValue.ToList();
            // Indexes past the end are padded. Example: 2 rows and rowIndex 4 runs i = 2, 3, 4 and
            // adds three default entries, so the new row lands at index 4. rowIndex equal to the
            // count appends one row.
            if (newcurrentValuelist.Count() <= rowIndex)
            {
                //表現している行数より大きい場合、最終行に追加
                for (int i = newcurrentValuelist.Count(); i <= rowIndex; i++)
                {
                    newcurrentValuelist.Add(defaultValue);
                }
                return currentValue.CreateChanged(newcurrentValuelist);
            }

            // An index inside the list shifts later rows down; a negative index makes List.Insert
            // throw ArgumentOutOfRangeException.
            newcurrentValuelist.Insert(rowIndex, defaultValue);
            return currentValue.CreateChanged(newcurrentValuelist);
        }

        /// <summary>
        /// 指定行にデフォルト値を挿入する
        /// </summary>
        /// <param name="rowIndex"></param>
        public void InsertNewAt(int rowIndex)
        {
            // Display values as they were before the insert; they become the base of the new list.
            IValueCollection cu_dis = _pgmDisplayViewModel.GetValue();//挿入前の表示値リスト

            IIDMetaData entryMetaData = _pgmDisplayViewModel.GetEntryMetaData();
            if (entryMetaData == null)
            {
                // With no entry metadata no row is inserted and the initial value is left as it
                // was.
                return;
            }
            IValueAbstruct defaultValue = entryMetaData.GetDefault();

            //特殊処理 PGM_REFとRAMPはパラメータを挿入行前後の行を用いて求める
            IMetaDataDependentValueConvert dependentMetaData = _collectionMetaData.GetEntryMetaData() as
                IMetaDataDependentValueConvert;
            // If the collection's entry metadata can convert dependent values, the default is
            // derived from the collection's related values; otherwise the plain default is used.
            defaultValue = dependentMetaData != null ?
                dependentMetaData.CreateConverted(_pgmDisplayViewModel.GetElementRelatedValues(), defaultValue) :
                defaultValue;

            IValueCollection cu = CreateInserted(cu_dis, rowIndex, defaultValue);//挿入後の表示値リスト

            // The whole rebuilt list replaces the inner collection's value in one step.
            _pgmDisplayViewModel.SetValue(cu);//表示値リスト（挿入後）対象はPGMコレクションのvalueに格納

            //０行目挿入時 [初期値]UIの値を１行目入力値に基づいて更新する
            if (rowIndex != 0)
            {
                // Only an insert at row 0 changes the row whose column mirrors the initial value.
                return;
            }

            UpdateInitViewModelByPGM1stRow();
        }

        /// <summary>
        /// 指定行の削除を行う
        /// </summary>
        /// <param name="rowIndex"></param>
        public void RemoveAt(int rowIndex)
        {
            // Removal happens first so that the new row 0 is in place before the sync reads it.
            _pgmDisplayViewModel.RemoveAt(rowIndex);

            if (rowIndex != 0)
            {
                return;
            }
            //0行目削除時、行が無くなる場合は新規行の挿入を行う
            if (_pgmDisplayViewModel.Count() <= 0)
            {
                // Removing the only row would leave the table empty, so a default row is added.
                // InsertNewAt(0) already syncs, and the call below repeats that sync.
                InsertNewAt(0);
            }

            UpdateInitViewModelByPGM1stRow();
        }
        
        /// <summary>
        /// 格納しているビューモデル（PGM）をクリアする
        /// </summary>
        public void Clear()
        {
            // The inner collection's own InsertNewAt is called here, not this class's, so the
            // initial-value model is not refreshed by Clear.
            _pgmDisplayViewModel.Clear();

            //PGMをデータ挿入未感知のため、挿入実施
            _pgmDisplayViewModel.InsertNewAt(0);
        }
        /// <summary>
        /// 指定行の要素を取得する
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns>指定行要素</returns>
        public IValueAbstruct GetViewElement(int rowIndex)
        {
            return _pgmDisplayViewModel.GetViewElement(rowIndex);
        }

        /// <summary>
        /// 指定行に値を設定する
        /// </summary>
        /// <param name="rowIndex"></param>
        public void SetViewValue(int rowIndex, IValueAbstruct value)
        {
            // An edit to row 0 changes the mirrored column, so it is pushed out to the
            // initial-value model.
            _pgmDisplayViewModel.SetViewValue(rowIndex, value);

            if (rowIndex == 0)
            {
                UpdateInitViewModelByPGM1stRow();
            }
        }
     
        /// <summary>
        /// エンコード・デコードが必要な場合は、変換する。
        /// </summary>
        /// <param name="displayElement"></param>
        /// <returns></returns>
        private IValueStruct ConvertToInternalElement(IValueStruct displayElement)
        {
            IMetaDataDependentValueConvert dependentMetaData = _collectionMetaData.GetEntryMetaData() as
                IMetaDataDependentValueConvert;
            // Falls back to the display element when the entry metadata cannot convert or the
            // conversion result is not a struct.
            IValueStruct internalElement = dependentMetaData != null ?
                dependentMetaData.CreateInternal(_pgmDisplayViewModel.GetElementRelatedValues(), displayElement) as IValueStruct :
                displayElement;

            return internalElement ?? displayElement;
        }

        /// <summary>
        /// GCのドライバ内で内部的に使われるValue型ではなく、表示用に使われるValue型の値を取得する
        /// （display値ができるだけinternalValueに置き換わる形で格納したものを取得する。value型値は書き込み秤型ではない。）
        ///　ドライバとしての呼称: display値
        /// </summary>
        /// <returns>PGM_REF(PGM)の現在値</returns>
        private IValueCollection GetCurrentDisplayValue()
        {
            // The display variant puts the model's Value, not its InternalXMLValue, into row 0.
            return GetCurrentViewModelValue(true);
        }

        /// <summary>
        /// GCのドライバ内で内部的に使われるValue型の値を取得する
        /// （internal and filled with display.　と理解すると良い value型値は書き込み秤型ではない。）
        /// </summary>
        /// <returns>PGM_REF(PGM)の現在値</returns>
        private IValueCollection GetCurrentViewModelValue(bool isDisplay)
        {
            // PGM_REF(PGM)の１行目をValue型として取り出す。
            // value型の塊に変換している。リスト型→ value型変換
            IValueCollection currentValue = _pgmDisplayViewModel.GetValue();

            if (string.IsNullOrEmpty(_valueElementID) || (_initialValueViewModel == null))
            {
                // Without linkage, the inner collection's rows are returned untouched.
                return currentValue;
            }

            IValueStruct valueStruct = currentValue.FirstOrDefault() as IValueStruct;
            // With an empty list, a default entry struct stands in so that the initial value can
            // still form row 0.
            valueStruct = valueStruct ?? _collectionMetaData.GetEntryMetaData().GetDefault() as
                IValueStruct;
            if (valueStruct == null)
            {
                // Returns null when neither a row nor a default struct is available, or, just
                // below, when that struct has no double field with the column ID.
                return null;
            }
            IValueDouble targetValue = valueStruct.FirstOrDefault(one => one.GetID() == _valueElementID) as IValueDouble;
            if (targetValue == null)
            {
                return null;
            }

            //[初期値]入力欄の表示／内部値でそれぞれ置き換え
            // [Value値]の値を表示用の「初期値」のVALUE値で上書き
            // struct → double 変換

            var changedValue = isDisplay
                               ? targetValue.CreateChanged(_initialValueViewModel.Value)
                               : targetValue.CreateChanged(_initialValueViewModel.InternalXMLValue);

            // Builds a new row struct that carries the changed field; the original struct is not
            // modified.
            valueStruct = valueStruct.CreateChanged(changedValue);

            List<IValueAbstruct> valueList = currentValue.ToList();

             if (valueList.Count > 0)
            {
                // The old row 0 is removed and the rebuilt row is inserted in its place. Example:
                // 3 rows stay 3 rows; 0 rows become 1 row made from the default struct.
                valueList.RemoveAt(0);
            }

            // 書き換わった値を１行目に挿入
            // リストに対して、１行目に [初期値]の入った　value型を置き換え関数。
            
            valueList.Insert(0, valueStruct);
            var result = currentValue.CreateChanged(valueList);

            return result;//value型で返す。
        }

        /// <summary>
        /// XMLに書き出す値を取得する。
        /// </summary>
        /// <returns>PGM_REF(PGM)の現在値</returns>
        private IValueCollection GetCurrentInternalValue()
        {
            // Unlike InsertNewAt, this casts the collection metadata itself, not its entry
            // metadata.
            IMetaDataDependentValueConvert dependentMetaData = _collectionMetaData as IMetaDataDependentValueConvert;
            if (dependentMetaData == null)
            {
                return GetCurrentViewModelValue(false);
            }

            // Read before the guard because it is both the input to the conversion and the base
            // collection of the result.
            var displayValues = _pgmDisplayViewModel.GetValue();
            if (string.IsNullOrEmpty(_valueElementID) || (_initialValueViewModel == null))
            {
                return GetCurrentViewModelValue(false);
            }

            //　Display型からInternal型に変更 VOLUME型のinternalをつくるために、コレクションが以前の値を求められるように。
            List<IValueAbstruct> copyList = _pgmDisplayViewModel.GetElementRelatedValues();
            // Converts the whole display list using the related values. A null result falls back
            // to the unconverted path, which still overwrites the column in row 0.
            var internalCollection = dependentMetaData.CreateInternal(copyList, displayValues) as IValueCollection;
            if (internalCollection == null)
            {
                return GetCurrentViewModelValue(false);
            }


            //つくったInternalListに対し以下特殊処理
            IValueStruct valueStruct = internalCollection.FirstOrDefault() as IValueStruct;
            // Same empty-list fallback as in GetCurrentViewModelValue, applied to the converted
            // rows.
            valueStruct = valueStruct ?? _collectionMetaData.GetEntryMetaData().GetDefault() as IValueStruct;

            if (valueStruct == null)
            {
                return null;
            }

            var targetValue = valueStruct.FirstOrDefault(one => one.GetID() == _valueElementID) as IValueDouble;

            if (targetValue == null)
            {
                return null;
            }

            // The internal path always writes the model's InternalXMLValue into the column.
            var changedValue = targetValue.CreateChanged(_initialValueViewModel.InternalXMLValue);
            valueStruct = valueStruct.CreateChanged(changedValue);
            var valueList = internalCollection.ToList();

            if (valueList.Count > 0)
            {
                valueList.RemoveAt(0);
            }


            valueList.Insert(0, valueStruct);
            // The result is created from the display collection but holds the converted rows.
            var result = displayValues.CreateChanged(valueList);
            return result;//こっちも、内部値
        }

        /// <summary>
        /// 整合性検証
        /// </summary>
        /// <returns></returns>
        private IValidationResult ValidateCollectionValue()
        {
            var dependentValues = _pgmDisplayViewModel.GetElementRelatedValues();
            // The value being validated already carries the initial value in row 0's column.
            IValueAbstruct displayValue = GetCurrentDisplayValue();

            // The first interface in this order that the metadata implements decides how
            // validation is done. Metadata implementing several is checked only by the first one,
            // and plain Validate is the last resort.
            IMetaDataDependentValueConvert dependentMetaData = _collectionMetaData as IMetaDataDependentValueConvert;
            if (dependentMetaData != null)
            {
                return dependentMetaData.ValidateByConvertedValue(dependentValues, displayValue);
            }

            IMetaDataDependentInputValidate idDependentucChect = _collectionMetaData as IMetaDataDependentInputValidate;
            if (idDependentucChect != null)
            {
                return idDependentucChect.ValidateDisplayValue(dependentValues, displayValue);
            }

            IMetaDataDependentValidate iDependent = _collectionMetaData as IMetaDataDependentValidate;
            if (iDependent != null)
            {
                return iDependent.Validate(dependentValues, displayValue);
                }
            
            IMetaDataInputValidate metadatavali = _collectionMetaData as IMetaDataInputValidate;
            if (metadatavali != null)
            {
                return metadatavali.ValidateInputValue(displayValue);
            }
            return _collectionMetaData.Validate(displayValue);
        }

        /// <summary>
        /// 整合性検証
        /// </summary>
        public void ValidateCollection()
        {
            if (_initialValueViewModel == null)
            {
                // Without a linked model nothing is validated, and the error text and column
                // errors keep their previous contents.
                return;
            }

            IValidationResult collectionValidation = ValidateCollectionValue();
            // A result for row 0 in the linked column; it passes when the model is not in an error
            // state and carries the model's Error text.
            IValidationResult initialViewModelResult = new UnifiedValidationResultElement(0, this._valueElementID,
                _initialValueViewModel.InErrorState == false,
                _initialValueViewModel.Error);
                                              //*[初期値]と参照PGMの検証結果を連結（入力妥当性のUI下に表示するため）
            var unifiedCheckResult = new UnifiedValidationResult(initialViewModelResult, collectionValidation);

            // The Error setter also raises PropertyChanged and copies InErrorState from the inner
            // collection.
            Error = unifiedCheckResult.GetMessage();

            // Rebuilt from scratch on every validation and exposed through ColumnErrors.
            _columnErrorList.Clear();

            // Only failing member results are recorded, each with its row and column ID.
            var errorList = unifiedCheckResult.GetMemberResults().Where(one => !one.GetResult());
            foreach (var error in errorList)
            {
                _columnErrorList.Add(error.Row, error.ID, error.GetMessage());
            }

            if (_ui == null)
            {
                return;
            }
            // Marks are cleared only when every combined result passes; otherwise the combined
            // result is handed over so the UI can mark the failing cells.
            if (unifiedCheckResult.GetResult())//すべてOKの場合赤枠を消す。
            {
                _ui.ClearCellsError();
            }
            else//エラー箇所があれば赤枠を出す
            {
                _ui.UpdateCellsError(unifiedCheckResult);
            }
        }

        /// <summary>
        /// メタデータ取得
        /// </summary>
        /// <returns></returns>
        public IIDMetaData GetEntryMetaData()
        {
            return _pgmDisplayViewModel.GetEntryMetaData();
        }

        public void SetUpdatableUI(IUpdatableUI ui)
        {
            // Passing null unregisters the UI; every use of _ui checks for null.
            _ui = ui;
        }
        #endregion



        #region IViewModelCollection メンバ

        /// <summary>
        /// ID情報取得
        /// </summary>
        public string ID
        {
            get { return _pgmDisplayViewModel.ID; }
        }

        /// <summary>
        /// 表示名情報取得
        /// </summary>
        public string DisplayName
        {
            get { return _pgmDisplayViewModel.DisplayName; }
        }

        /// <summary>
        /// 有効無効情報取得
        /// </summary>
        public bool Enabled
        {
            get { return _pgmDisplayViewModel.Enabled; }
            set { _pgmDisplayViewModel.Enabled = value;}
        }

        /// <summary>
        /// 元データから表示値を更新する
        /// </summary>
        public void Update(IIDData srcData)
        {
            // Metadata that cannot convert leaves the whole update to the inner collection.
            IMetaDataDependentValueConvert dependentMetaData = _collectionMetaData as IMetaDataDependentValueConvert;
            if (dependentMetaData == null)
            {
                _pgmDisplayViewModel.Update(srcData);

                if (_ui != null)
                {
                    _ui.UpdateDisplay();
                }
                return;
            }

           
            var copyList = _pgmDisplayViewModel.GetElementRelatedValues();//依存値リストを取得する。
            // Converts the source value into display rows using the related values. If the result
            // is not a collection, the stored rows stay unchanged but the UI is still refreshed.
            var value = dependentMetaData.CreateConverted(copyList, srcData.GetValue()) as IValueCollection;//表示用リスト
            if (value !=null)
            { 
            _pgmDisplayViewModel.SetUpCurrentAndOldValue(value);//PGMコレクションのvalueに格納
            }
            if (_ui != null) { 
            _ui.UpdateDisplay();
             }
        }

        /// <summary>
        /// 表示情報取得
        /// </summary>
        public bool Visible
        {
            get
            {
                return _pgmDisplayViewModel.Visible;
            }
            set
            {
                _pgmDisplayViewModel.Visible = value;
            }
        }

        #endregion

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null)
            {
                return;
            }
            // Raises only this wrapper's event, with itself as sender.
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region IDataErrorInfo メンバ

        /// <summary>
        /// エラー情報
        /// </summary>
        public string Error
        {
            get
            {
                return _pgmDisplayViewModel.Error;
            }
            set
            {
                // The order matters: the text is stored and announced first, and then the error
                // flag is read from the inner collection that just received it.
                _pgmDisplayViewModel.Error = value;
                NotifyPropertyChanged("Error");
                //整合性エラー状態を更新
                InErrorState = _pgmDisplayViewModel.InErrorState;
            }
        }

        /// <summary>
        /// Every column name returns the same collection-level error text.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                return _pgmDisplayViewModel.Error;
            }

        }

        #endregion
       
        #region IViewModelWritable メンバ

        public bool Readonly
        {
            get
            {
                return _pgmDisplayViewModel.Readonly;
            }
            set
            {
                // Forwards to the inner collection, then announces the change on this wrapper.
                _pgmDisplayViewModel.Readonly = value;
                NotifyPropertyChanged("Readonly");
            }
        }

        public bool IsDirty
        {
            get
            {
                return _pgmDisplayViewModel.IsDirty;
            }
        }
       
        #endregion

        #region IViewModelWritableCollection メンバ

        public EUpdateResult SetDataTo(IIDData targetData)
        {
            // The value to write is computed before the inner collection resets its current and
            // old value to the present rows; it is then written to the target.
            var internalValue = GetCurrentInternalValue();
            _pgmDisplayViewModel.SetUpCurrentAndOldValue(_pgmDisplayViewModel.GetValue());
            return targetData.Update(internalValue);
        }

        public EUpdateResult RestoreTo(IIDData targetData)
        {
            var internalValue = GetCurrentInternalValue();
            // Writes the same internal value as SetDataTo but leaves the inner collection's stored
            // values as they are.
            return targetData.Update(internalValue);
        }

        public bool InErrorState
        {
            get
            {
                return _pgmDisplayViewModel.InErrorState;
            }
            set
            {
                _pgmDisplayViewModel.InErrorState = value;
            }
        }

        #endregion

        #region IViewModelCollection メンバ

        public string GetRangeDisplayInfo()
        {
            return _pgmDisplayViewModel.GetRangeDisplayInfo();
        }

        #endregion

        #region IDirtyFlagNotifier メンバ

        public void SetDirtyFlagReciever(Calvetix.GCGenericUI.IUIDirtyFlagReceiver receiver)
        {
            _pgmDisplayViewModel.SetDirtyFlagReciever(receiver);
        }

        public void ReleaseDirtyFlagReciever()
        {
            _pgmDisplayViewModel.ReleaseDirtyFlagReciever();
        }

        public void TakeSnapShot()
        {
            _pgmDisplayViewModel.TakeSnapShot();
        }

        public void ResetToSnapShot()
        {
            _pgmDisplayViewModel.ResetToSnapShot();
        }
        #endregion

        #region IDependentCollection メンバ

        public void InjectDependency(IViewModel viewModel)
        {
            _pgmDisplayViewModel.InjectDependency(viewModel);
        }

        public void FireDependentAction(IValueAbstruct value)
        {
            // Revalidates after the dependent action so that errors reflect the changed
            // dependency.
            _pgmDisplayViewModel.FireDependentAction(value);

            ValidateCollection();
        }

        public List<IValueAbstruct> GetElementRelatedValues()
        {
            return _pgmDisplayViewModel.GetElementRelatedValues();
        }

        #endregion

        //個別エラー登録のためのリストを用意（最終的にUpdateUIへ受け渡し）
        private ColumnErrorList _columnErrorList = new ColumnErrorList();

        /// <summary>
        /// UI登録チェック　エラー発生時の赤枠認識　（無限ループ回避のためnullチェック付き）
        /// </summary>
        private IUpdatableUI _ui;

        #region  IViewModelCollection メンバ

        /// <summary>
        /// ゲッターとしてのエラー登録
        /// </summary>
        public List<ColumnError> ColumnErrors
        {
            // Contents come from the last ValidateCollection that ran with a linked model.
            get { return _columnErrorList.GetColumnErrors(); }
        }
        #endregion

    }
}
