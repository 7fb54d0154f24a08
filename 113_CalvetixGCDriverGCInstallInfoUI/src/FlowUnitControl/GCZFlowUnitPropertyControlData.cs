/*
 * Adapts one flow-unit slot's GCZFlowUnitData for data binding: it exposes the slot's display
 * name, module type and ROM version, and raises PropertyChanged for the changes it reports.
 * ROMVersion text is checked on every assignment; the result is kept in a flag and in a
 * per-property message dictionary that GetErrorMessage reads back. HasError combines that flag
 * with the one SetError sets. A static constructor builds two shared module choice lists once, and
 * GetChoiceList hands out a copy of one of them based on the slot number. Data must be set before
 * FlowUnitType, ROMVersion or ReadOnlyROMVersion are used, because those read _data without a null
 * check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl
{
    internal class GCZFlowUnitPropertyControlData : INotifyPropertyChanged
    {
        #region イベント

        /// <summary>
        /// プロパティが変更されたときに発生する。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Stores the message under the given name, overwriting any earlier one, and goes through
        /// HasError so a notification is raised. HasError still reads true after error is false
        /// while a ROM version error remains.
        /// </summary>
        public void SetError(bool error, string propertyName, string message)
        {
            this._dictErrorMessage[propertyName] = message;
            this.HasError = error;
        }

        /// <summary>
        /// プロパティを変更したことを通知する。
        /// </summary>
        /// <param name="propertyName">変更したプロパティ名。</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, so this check keeps the raise from
            // throwing.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region 公開プロパティ

        /// <summary>
        /// データ
        /// </summary>
        public GCZFlowUnitData Data
        {
            get { return this._data; }
            // Assigning new data raises no notification and does not re-validate its ROM version.
            set { this._data = value; }
        }
        /// <summary>
        /// Slot表示名
        /// </summary>
        public string SlotName
        {
            get
            {
                string s = string.Empty;

                // Without data the slot name is an empty string rather than an exception.
                if (this._data != null)
                {
                    //スロット番号に対するモジュール表示名を取得して返す
                    s = NameProvider.GetDisplayString(this._data.SlotNo);
                }
                return s;
            }
        }
        /// <summary>
        /// モジュール
        /// </summary>
        public FlowUnitType FlowUnitType
        {
            get
            {
                return this._data.FlowUnitType;
            }
            set
            {
                // The comparison is taken before assignment so that only a real change is
                // announced.
                bool change = (this._data.FlowUnitType != value);
                this._data.FlowUnitType = value;
                //モジュール表示=INVALIDの場合
                if (this._data.FlowUnitType == FlowUnitType.None)
                {
                    // This goes through ROMVersion, so any earlier ROM error is cleared and HasError
                    // is announced. It also runs when the type was already INVALID.
                    this.ROMVersion = string.Empty;
                }
                if (change)
                {
                    this.NotifyPropertyChanged("FlowUnitType");
                }
            }
        }

        /// <summary>
        /// ROM入力可否
        /// </summary>
        public bool HasROMVersion
        {
            get
            {
                // Without data, ROM input is reported as allowed; with data, manual slots disallow
                // it.
                if (this._data == null)
                {
                    return true;
                }
                else
                {
                    return !(this._data.IsManualSlot);
                }
            }
        }

        /// <summary>
        /// ROMバージョン
        /// </summary>
        public string ROMVersion
        {
            get
            {
                return this._data.ROMVersion;
            }
            set
            {
                try
                {
                    //X.XXXX型でROM versionを数値型に変えられるかどうか
                    if (value.Length > 8)
                    {
                        this._hasRomVersionError = true;
                        this._dictErrorMessage["ROMVersion"] = "Invalid ROM version (length > 8)";
                    }
                    else
                    {
                        // An empty string counts as valid and clears the error, which is how the
                        // None module type resets the ROM version.
                        if (!string.IsNullOrEmpty(value))
                        {
                            // The parsed number is discarded; the call only serves as a format
                            // check. "1.2345" passes, while "1.2.3" throws FormatException and
                            // lands in the catch below.
                            float.Parse(value, CultureInfo.InvariantCulture);
                        }
                        this._hasRomVersionError = false;
                        this._dictErrorMessage["ROMVersion"] = string.Empty;
                    }
                }
                catch (FormatException)
                {
                    this._hasRomVersionError = true;
                    this._dictErrorMessage["ROMVersion"] = "Invalid ROM version (X.XXXX)";
                }

                // The text is stored even when invalid, so the entered value stays in the data
                // while the error flag marks it.
                this._data.ROMVersion = value;
                // Only HasError is announced; no notification is raised for ROMVersion itself.
                this.NotifyPropertyChanged("HasError");
            }
        }

        /// <summary>
        /// ROMバージョンが読み取り専用か
        /// </summary>
        public bool ReadOnlyROMVersion
        {
            get
            {
                // A non-editable control is read-only whatever the module type; otherwise only the
                // None type locks the ROM field.
                if (!this._editable)
                {
                    return true;
                }
                return (this._data.FlowUnitType == FlowUnitType.None);
            }
        }

        /// <summary>
        /// 入力可能か
        /// </summary>
        public bool Editable
        {
            get
            {
                return this._editable;
            }
        }

        /// <summary>
        /// 読み取り専用か
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return (!this._editable);
            }
        }

        /// <summary>
        /// エラーがあるか
        /// </summary>
        public bool HasError
        {
            get
            {
                // The two flags are independent, so clearing one through its own path leaves the
                // other in force.
                return (this._hasError || this._hasRomVersionError);
            }
            private set
            {
                // The notification fires on every assignment, even when the value is unchanged.
                this._hasError = value;
                this.NotifyPropertyChanged("HasError");
            }
        }
        
        #endregion

        #region Constructors

        /// <summary>
        /// Runs once before first use of the type. The auto list starts with None, then adds every
        /// other enum value in the order Enum.GetValues returns them; the manual list holds None
        /// alone.
        /// </summary>
        static GCZFlowUnitPropertyControlData()
        {
            //自動認識用リスト
            GCZFlowUnitPropertyControlData._choiceListAuto.Add(
                new ChoiceItemData<FlowUnitType>(
                    FlowUnitType.None
                    , NameProvider.GetDisplayString(FlowUnitType.None)));
            foreach (FlowUnitType item
                in Enum.GetValues(typeof(FlowUnitType)))
            {
                //空データ(--- →INVALID)以外
                if (item != FlowUnitType.None)
                {
                    GCZFlowUnitPropertyControlData._choiceListAuto.Add(
                        new ChoiceItemData<FlowUnitType>(
                            item
                            , NameProvider.GetDisplayString(item)));
                }
            }

            //手動指定用リスト
            GCZFlowUnitPropertyControlData._choiceListManual.Add(
                 new ChoiceItemData<FlowUnitType>(
                    FlowUnitType.None
                    , NameProvider.GetDisplayString(FlowUnitType.None)));
        }

        #endregion

        #region プライベート変数

        /// <summary>
        /// Data
        /// </summary>
        private GCZFlowUnitData _data;
        /// <summary>
        /// Editable
        /// </summary>
        private bool _editable = true;
        /// <summary>
        /// ErrorMessage辞書
        /// </summary>
        private Dictionary<string, string> _dictErrorMessage = new Dictionary<string, string>();
        /// <summary>
        /// hasError
        /// </summary>
        private bool _hasError;
        /// <summary>
        /// hasRomVersionError
        /// </summary>
        private bool _hasRomVersionError;
        /// <summary>
        /// コンボボックスリスト(自動認識用)
        /// </summary>
        private static List<ChoiceItemData<FlowUnitType>> _choiceListAuto = new List<ChoiceItemData<FlowUnitType>>();
        /// <summary>
        /// コンボボックスリスト(手動指定用)
        /// </summary>
        private static List<ChoiceItemData<FlowUnitType>> _choiceListManual = new List<ChoiceItemData<FlowUnitType>>();

        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンボボックスリストを取得する
        /// </summary>
        public List<ChoiceItemData<FlowUnitType>> GetChoiceList()
        {
            // Without data the slot stays None, which falls through to the auto list.
            List<ChoiceItemData<FlowUnitType>> choiceItemList = null;
            FlowIFSlotNoExternal slotNo = FlowIFSlotNoExternal.None;
            if (this._data != null)
            {
                slotNo = this._data.SlotNo;
            }

            // Only the two manual slots get the manual list, whose sole entry is None.
            if (slotNo == FlowIFSlotNoExternal.SLOT7Manual
                || slotNo == FlowIFSlotNoExternal.SLOT8Manual)
            {
                // A new list is returned so callers can change it without altering the shared
                // static list; the items themselves are shared.
                choiceItemList = new List<ChoiceItemData<FlowUnitType>>(GCZFlowUnitPropertyControlData._choiceListManual);
            }
            else
            {
                choiceItemList = new List<ChoiceItemData<FlowUnitType>>(GCZFlowUnitPropertyControlData._choiceListAuto);
            }
            return choiceItemList;
        }

        /// <summary>
        /// 入力可能かをセットする
        /// </summary>
        public void SetEditable(bool editable)
        {
            // No change notification is raised here, so bound Editable, ReadOnly and
            // ReadOnlyROMVersion values refresh only when re-read.
            this._editable = editable;
        }

        /// <summary>
        /// エラーメッセージを取得する
        /// </summary>
        public string GetErrorMessage(string propertyName)
        {
            // A name never set yields an empty string instead of a KeyNotFoundException.
            if (!this._dictErrorMessage.ContainsKey(propertyName))
            {
                return string.Empty;
            }
            return this._dictErrorMessage[propertyName];
        }

        #endregion
    }
}
