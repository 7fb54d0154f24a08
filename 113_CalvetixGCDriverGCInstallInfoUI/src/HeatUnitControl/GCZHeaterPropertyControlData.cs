/*
 * Wraps one heater unit data object as bindable view data for the heater panel. It exposes the
 * heater's type, name and position, tracks whether the unit is in use, and keeps a table of error
 * messages keyed by property name. Setting Use or one of the editable values writes through to the
 * underlying data object, re-runs the matching checks and raises PropertyChanged. Data must be set
 * before HeaterType, Name, Position or Use is used, because those read or write through it. The
 * heater type choices are built once in a static list that all instances share.
 */
using Calvetix.TalleDex.GC2Def;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Calvetix.GCDriver.GCInstallInfoUI.HeatUnitControl
{
    /// <summary>
    /// 加熱ユニット部の情報を格納するクラス
    /// </summary>
    internal class GCZHeaterPropertyControlData : INotifyPropertyChanged
    {
        /// <summary>パネルに表示する名前</summary>
        private string _portName = string.Empty;

        /// <summary>ヒータータイプのコンボボックスの要素（静的）</summary>
        private static List<ChoiceItemData<HeaterType>> _choiceList;

        /// <summary>加熱ユニットの情報</summary>
        private GCZHeaterUnitData _data;

        /// <summary>ユニットの有効/無効</summary>
        private bool _use;

        /// <summary>入力値エラー情報</summary>
        private Dictionary<string, string> _dictErrorMessage = new Dictionary<string, string>();

        /// <summary>テキスト編集可能フラグ、UnitControlの編集不能フラグと合わせ技で使う</summary>
        private bool _readOnly;

        /// <summary>デフォルトコンストラクタ</summary>
        public GCZHeaterPropertyControlData()
        {
        }

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static GCZHeaterPropertyControlData()
        {
            // None is added first, so it heads the combo list whatever its numeric place in the
            // enum. The loop then adds every other member in Enum.GetValues order and skips None
            // so it is not listed twice.
            _choiceList = new List<ChoiceItemData<HeaterType>>();
            _choiceList.Add(new ChoiceItemData<HeaterType>(HeaterType.None, NameProvider.GetDisplayString(HeaterType.None)));

            Array exernalSlotNoArray = Enum.GetValues(typeof(HeaterType));
            foreach (HeaterType currValue in exernalSlotNoArray)
            {
                switch (currValue)
                {
                    case HeaterType.None:
                        break;
                    default:
                        _choiceList.Add(new ChoiceItemData<HeaterType>(currValue, NameProvider.GetDisplayString(currValue)));
                        break;
                }
            }
        }

        /// <summary>
        /// 加熱ユニットのデータ
        /// </summary>
        public GCZHeaterUnitData Data
        {
            get { return _data; }
            set
            {
                // Assigning data whose type is not None switches the unit on, but a None type
                // leaves _use as it was, so this setter never switches a unit off. The value must
                // not be null, because its HeaterType is read straight away. No validation or
                // notification happens here.
                _data = value;
                if (_data.HeaterType != HeaterType.None)
                {
                    _use = true;
                }
            }
        }

        /// <summary>
        /// 加熱ユニットのポート名を返す
        /// </summary>
        public string PortName
        {
            get
            {
                if (_data == null)
                {
                    // Placeholder text shown when no data has been assigned yet.
                    return "<<Name>>";
                }
                return NameProvider.GetDisplayString(_data.HeaterPort);
            }
        }

        /// <summary>
        /// ユニットの有効/無効
        /// </summary>
        public bool Use
        {
            get { return _use; }
            set
            {
                bool bChange = (_use != value);
                // _use is updated before the type is cleared, so the HeaterType setter sees the
                // unit as unused and does not fill in a default name.
                _use = value;
                if (!_use)
                {
                    this.HeaterType = HeaterType.None;
                }

                // This runs on every set, changed or not; when the unit is off, both checks only
                // clear their entries.
                ValidateAll();
                if (bChange)
                {
                    NotifyPropertyChanged("Use");
                    // Enabled returns _use, so it is notified together with Use.
                    NotifyPropertyChanged("Enabled");
                }
            }
        }

        /// <summary>
        /// 加熱ユニットの種類
        /// </summary>
        public HeaterType HeaterType
        {
            get { return _data.HeaterType; }
            set
            {
                bool bChange = (_data.HeaterType != value);
                _data.HeaterType = value;

                // A unit in use that gets a type other than None but has no name is given the enum
                // member's name as text. Going through the Name setter also validates that name
                // and raises Name.
                if (_use)
                {
                    if (_data.HeaterType != HeaterType.None)
                    {
                        if (string.IsNullOrEmpty(this.Name))
                        {
                            // 名前が未設定の場合は設定
                            this.Name = _data.HeaterType.ToString();
                        }
                    }
                }
                if (bChange)
                {
                    NotifyPropertyChanged("HeaterType");
                }
            }
        }

        /// <summary>
        /// ヒーター名
        /// </summary>
        public string Name
        {
            get { return _data.HeaterName; }
            set
            {
                // Name is always validated and notified, even when the value is unchanged.
                _data.HeaterName = value;
                ValidateHeaterName();
                NotifyPropertyChanged("Name");
            }
        }

        /// <summary>
        /// ヒーターの位置
        /// </summary>
        public string Position
        {
            get { return _data.Position.ToString(); }
            set
            {
                try
                {
                    // On success the value is stored, range-checked and notified; for example,
                    // "12" is stored but records the error "0 - 9".
                    _data.Position = int.Parse(value);
                    ValidatePosition();
                    NotifyPropertyChanged("Position");
                }
                catch (FormatException)
                {
                    // Non-numeric text records an error and leaves the stored position unchanged,
                    // with no notification; a later valid parse clears it through
                    // ValidatePosition. Other failures, such as a null string or a number too
                    // large for int, are caught below and change nothing.
                    _dictErrorMessage["Position"] = "Input value.";
                }
                catch (Exception)
                {

                }
            }
        }

        // エラー情報

        /// <summary>
        /// エラー発生中
        /// </summary>
        public bool HasError
        {
            get
            {
                // An entry holding an empty string counts as no error, because the checks clear
                // entries by writing an empty string; an empty table also means no error.
                foreach (KeyValuePair<string, string> kvp in _dictErrorMessage)
                {
                    if (!string.IsNullOrEmpty(kvp.Value))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// プロパティが編集可能か
        /// コントロールの編集不能フラグとともに使う
        /// </summary>
        public bool Enabled
        {
            get { return _use; }
        }

        /// <summary>
        /// テキスト編集可能フラグ
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                // No change notification is raised, so bound controls see a new value only when
                // they read it again.
                _readOnly = value;
            }
        }
        /// <summary>
        /// <see cref="ReadOnly"/> の否定
        /// </summary>
        public bool NotReadOnly
        {
            get { return !ReadOnly; }
        }
        #region INotifyPropertyChanged メンバ
        /// <summary>
        /// 変更通知イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 変更通知イベント
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// ヒータータイプ選択用コンボボックスのリストを返す
        /// </summary>
        /// <returns>ヒータータイプ選択用コンボボックスのリスト</returns>
        public List<ChoiceItemData<HeaterType>> GetChoiceList()
        {
            // A new list is returned on each call, so callers can add or remove items without
            // altering the shared static list; the item objects themselves are shared.
            List<ChoiceItemData<HeaterType>> list = new List<ChoiceItemData<HeaterType>>(_choiceList);
            return list;
        }

        /// <summary>
        /// 全ての入力値をチェックする
        /// </summary>
        /// <returns></returns>
        private bool ValidateAll()
        {
            ValidateHeaterName();
            ValidatePosition();
            // Returns true when an error exists, the opposite sense to the two checks it calls,
            // which return true when valid.
            return this.HasError;
        }

        /// <summary>
        /// ヒーター名をチェックする
        /// </summary>
        /// <returns></returns>
        private bool ValidateHeaterName()
        {
            // The entry is cleared first, so an old message never outlives a passing check or a
            // unit that has been switched off.
            _dictErrorMessage["Name"] = string.Empty;
            if (!_use)
            {
                return true;
            }

            string strMessage = string.Empty;
            // Both the rule and the message text come from NameValidator.
            if (!NameValidator.Validate(_data.HeaterName, out strMessage))
            {
                _dictErrorMessage["Name"] = strMessage;
                return false;
            }
            return true;
        }
        /// <summary>
        /// ヒーター位置をチェックする
        /// </summary>
        /// <returns></returns>
        private bool ValidatePosition()
        {
            _dictErrorMessage["Position"] = string.Empty;
            if (!_use)
            {
                return true;
            }

            // The allowed range is 0 to 9 inclusive; for example, 10 or -1 stores the message "0 -
            // 9".
            if (_data.Position < 0 || _data.Position > 9)
            {
                _dictErrorMessage["Position"] = "0 - 9";
                return false;
            }
            return true;
        }
        // エラー情報取得メソッド

        /// <summary>
        /// エラー発生中かどうかを返す
        /// </summary>
        public bool IsInError(string propertyName)
        {
            // A property that has never been validated has no entry and counts as not in error.
            if (!_dictErrorMessage.ContainsKey(propertyName))
            {
                return false;
            }
            return !string.IsNullOrEmpty(_dictErrorMessage[propertyName]);
        }

        /// <summary>
        /// エラーメッセージを返す
        /// </summary>
        public string GetErrorMessage(string propertyName)
        {
            if (!_dictErrorMessage.ContainsKey(propertyName))
            {
                // A missing entry reads as an empty message instead of throwing.
                return string.Empty;
            }
            return _dictErrorMessage[propertyName];
        }
    }
}
