/*
 * Provides key-value objects that implement the UniversalControl key-value interfaces. They
 * include a base with only an ID, typed holders for bool, double, int and string, a collection of
 * entries, and layered subclasses that add a display name, a default value, limits or a list of
 * allowed values. Each layer passes its arguments to the one below and adds its own fields. Each
 * class defines Clone by rebuilding itself from its current state, so for classes derived from
 * KeyValueBase, cloning through a base reference returns the same concrete type. The
 * CreateDefaultValue methods return a plain typed holder carrying only the ID and the default.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// ID情報のみを持つクラス
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueBase : Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue, ICloneable
    {
        /// <summary>
        /// Null until set; nothing in this class assigns it on construction.
        /// </summary>
        string _id;
        #region IUCKeyValue メンバ
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Virtual so each subclass returns a copy of its own type; this version copies the ID
        /// only.
        /// </summary>
        public virtual object Clone()
        {
            return new KeyValueBase() { ID = _id};
        }


        #endregion
    }

    #region KeyValueBool
    /// <summary>
    /// bool型の値を保持しているIUCKeyValueInterface実装クラス
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueBool : KeyValueBase, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueBool
    {

        /// <summary>
        /// Defaults to false.
        /// </summary>
        bool _value;
        #region IUCKeyValueBool メンバ

        public bool Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Copies ID and Value into a new object, so changing the clone's Value leaves this one
        /// unchanged.
        /// </summary>
        public override object Clone()
        {
            return new KeyValueBool() { ID = this.ID, Value = this.Value };
        }
        #endregion
    }
    #endregion KeyValueBool
    /// <summary>
    /// IUCKeyValueCollectionインターフェース実装クラス（KeyValueCollection）
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueCollection : KeyValueBase, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection
    {

        #region IUCKeyValueCollection メンバ

        /// <summary>
        /// Stays null until Add, InsertAt or the Entries setter creates it. In that state Entries
        /// returns null, and Clear and RemoveAt do nothing.
        /// </summary>
        List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue> _entries;

        public void Add(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue entry)
        {
            //null参照例外対処
            if (this._entries == null)
            {
                this._entries = new List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue>();
            }

            // Duplicates and null entries are accepted, and entries keep the order of the calls.
            _entries.Add(entry);	
        }

        public Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue AddNewEntry(string ID)
        {
            // Throws the exception built by ExceptionHelper.CreateNotImplementedException(true)
            // instead of creating an entry; entries have to be built by the caller and passed to
            // Add.
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        public void Clear()
        {
            // Keeps the list instance, so Entries afterwards returns an empty array rather than
            // null.
            if (_entries != null)
            {
                _entries.Clear();
            }
        }
        /// <summary>
        /// KeyValueBaseを子ﾘｽﾄに上からその配列順に入れるset,ﾘｽﾄを出力配列に格納するget
        /// </summary>
        public Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue[] Entries
        {
            get 
            {
                // Returns a new array on each read, so changing it does not change the collection;
                // the entries in it are the same objects.
                return _entries != null ? _entries.ToArray() : null;
            }
            set
            {
                // The old list is emptied first, so assigning null after entries exist leaves an
                // empty list, and Entries then returns an empty array, not null. If the list was
                // never created, assigning null keeps it null.
                if (_entries != null)
                {
                    _entries.Clear();
                }
                if (value == null)
                    return;
                // The new list copies the array, so later changes to the array passed in do not
                // affect the collection.
                _entries = new List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue>(value);
            }
        }

        public void InsertAt(int entryIndex, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue entry)
        {
            //null参照例外対処
            if (this._entries == null)
            {
                this._entries = new List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue>();
            }

            // List.Insert accepts indexes 0 through Count, where Count appends. On a newly created
            // list only 0 is valid, and larger values throw ArgumentOutOfRangeException.
            _entries.Insert(entryIndex, entry);	
        }

        public Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue InsertNewEntry(int entryIndex, string ID)
        {
            // Like AddNewEntry, this throws instead of creating an entry.
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        public void RemoveAt(int entryIndex)
        {
            if (_entries != null)
            {
                // Out-of-range indexes throw from List.RemoveAt; a collection whose list was never
                // created ignores the call.
                _entries.RemoveAt(entryIndex);
            }
        }

        public void RemoveID(string ID)
        {
            // Throws instead of removing; RemoveAt with the entry's index removes an entry.
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        public override object Clone()
        {
            // Entries yields a fresh array and the setter copies it into a new list, so the
            // clone's list is separate while the entry objects are shared. A collection with a
            // null list clones to one with a null list.
            return new KeyValueCollection() {ID = this.ID, Entries = this.Entries };
        }
        #endregion
    }

    #region KeyValueDouble
    /// <summary>
    /// double型の値を保持しているIUCKeyValueDouble実装クラス
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueDouble : KeyValueBase, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble
    {

        /// <summary>
        /// Defaults to 0.0.
        /// </summary>
        double _value;
        #region IUCKeyValueDouble メンバ

        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }
        public override object Clone()
        {
            // A plain KeyValueDouble copy of ID and Value.
            return new KeyValueDouble() { ID = this.ID, Value = this.Value };
        }
        #endregion
        
    }
    #endregion KeyValueDouble
    /// <summary>
    /// double型の値保持ID付きクラス IUCKeyIdentificationDoubleインターフェースを実装する
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueDouble_Identification : KeyValueDouble, Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDouble
    {
        /// <summary>
        /// Has no setter, so it is fixed after construction.
        /// </summary>
        string _name;
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id">ID値</param>
        /// <param name="doubleValue">doubleの値 </param>
        /// <param name="name">表示用ﾈｰﾑ</param>
        public KeyValueDouble_Identification(string id, double doubleValue, string name)
        {
            // Sets the inherited ID and Value through their setters, since KeyValueDouble has no
            // constructor taking them.
            this.ID = id;
            this.Value = doubleValue;
            this._name = name;
        }

        #region IUCKeyIdentificationDouble メンバ

        public string Name
        {
            get { return _name; }
        }
        public override object Clone()
        {
            // Rebuilds through the constructor, so the copy has the same ID, Value and Name.
            return new KeyValueDouble_Identification(this.ID, this.Value, this._name);
        }

        #endregion
    }

    #region KeyValueDouble_Identification_Default
    /// <summary>
    /// double値保持  ID付き  Default値付  KeyValueDouble_Identificationの実装+Default
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueDouble_Identification_Default : KeyValueDouble_Identification, Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault
    {
        /// <summary>
        /// defaultの値保持ﾒﾝﾊﾞ
        /// </summary>
        protected double _defaultvalue;
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id">ID値</param>
        /// <param name="initialValue">値</param>
        /// <param name="name">表示用ﾈｰﾑ</param>
        /// <param name="defaultValue">デフォルト値</param>
        public KeyValueDouble_Identification_Default(string id, double initialValue, string name, double defaultValue)
            : base(id, initialValue, name)
        {
            // Kept apart from Value, so later changes to Value do not alter the default.
            _defaultvalue = defaultValue;
        }
        /// <summary>
        /// ディフォルトキーバリュー作成
        /// Defaultのインスタンス作成を行う
        /// </summary>
        public Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue CreateDefaultValue()
        {
            // The result is a plain KeyValueDouble: ID "x", Value 1.5 and default 2.0 give a
            // holder with ID "x" and Value 2.0, without name or default.
            KeyValueDouble keyValue = new KeyValueDouble() { ID = this.ID, Value = this._defaultvalue };
            return keyValue;
        }

        public override object Clone()
        {
            // Passes the current Value, not the default, as the initial value, so the clone keeps
            // any changes made since construction.
            KeyValueDouble_Identification_Default keyValue = new KeyValueDouble_Identification_Default(this.ID, this.Value, this.Name, this._defaultvalue);
            return keyValue;
        }
    }
    #endregion KeyValueDouble_Identification_Default

    #region KeyValueDouble_Identification_Default_Limit
    /// <summary>
    /// double型の値をｲﾝｸﾘﾒﾝﾄ付き,デフォルト値付き値を保持するクラス
    /// KeyValueDouble_Identification(double値保持  ID付き)の実装+デフォルト値+最大/最小値＋ｲﾝｸﾘﾒﾝﾄ
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueDouble_Identification_Default_Limit : KeyValueDouble_Identification_Default,
        Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble,
        Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationFormattingDouble
    {
        /// <summary>
        /// 表示用最小値ﾌｨｰﾙﾄﾞ省略
        /// </summary>
        double _minValue;
        /// <summary>
        /// 表示用最大値フィールド
        /// </summary>
        double _maxValue;
        /// <summary>
        /// 小数点以下の桁数
        /// </summary>
        int _decimalPlaces;
        /// <summary>
        /// インクリメント省略
        /// </summary>
        double _increment = 1;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KeyValueDouble_Identification_Default_Limit(string id, double initialValue, string name, double defaultValue, double minValue, double maxValue, int decimalPlaces, double increment)
            : base(id, initialValue, name, defaultValue)
        {
            // Minimum, maximum, decimal places and increment are only stored for reading; Value
            // assignments are not checked or rounded against them here.
            _minValue = minValue;
            _maxValue = maxValue;
            _decimalPlaces = decimalPlaces;
            _increment = increment;
        }
        /// <summary>
        /// 上限を示すdoubleを返す
        /// </summary>
        public double MaxValue
        {
            get { return _maxValue; }
        }
        /// <summary>
        /// 下限を示すdoubleを返す
        /// </summary>
        public double MinValue
        {
            get { return _minValue; }
        }
        public override object Clone()
        {
            // All eight constructor arguments come from current state, so the clone matches this
            // object field by field.
            return new KeyValueDouble_Identification_Default_Limit(this.ID, this.Value, this.Name, this._defaultvalue, this._minValue, this._maxValue, this._decimalPlaces, this._increment);
        }

        /// <summary>
        /// Returned as given to the constructor; no range is enforced here.
        /// </summary>
        public int DecimalPlaces
        {
            get { return _decimalPlaces; }
        }

        /// <summary>
        /// Returned exactly as passed to the constructor; zero or negative steps are not rejected
        /// here.
        /// </summary>
        public double Increment
        {
            get { return _increment; }
        }
    }
    #endregion KeyValueDouble_Identification_Defaul_tLimit
    /// <summary>
    /// integer型の値を保持しているIUCKeyValueInt実装クラス
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueInt : KeyValueBase, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt
    {
        /// <summary>
        /// There is no parameterless constructor, so every subclass must pass an ID and value to
        /// the base.
        /// </summary>
        int _value;
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id">ID値</param>
        /// <param name="intValue">int値</param>
        public KeyValueInt(string id, int intValue)
        {
            // Assigned through the properties, which store the values as given.
            ID = id;
            Value = intValue;
        }
        #region IUCKeyValueInt メンバ
        /// <summary>
        /// int値
        /// </summary>
        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override object Clone()
        {
            // Copies ID and Value through the constructor.
            return new KeyValueInt(ID, Value);
        }
        #endregion
    }

    #region KeyValueInt_Identification
    /// <summary>
    /// int型の値を保持しているIUCKeyIdentificationIntインターフェースを実装するクラス。
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueInt_Identification : KeyValueInt, Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationInt
    {
        string _name;
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id">ID値</param>
        /// <param name="intValue">int値</param>
        /// <param name="name"> 表示用名称</param>
        public KeyValueInt_Identification(string id, int intValue, string name)
            : base(id, intValue)
        {
            // Name has no setter, so it is fixed from here on.
            this._name = name;
        }
        /// <summary>
        /// 表示用名称
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        public override object Clone()
        {
            // Rebuilds from ID, Value and the stored name.
            return new KeyValueInt_Identification(ID, Value, _name);
        }
    }
    #endregion KeyValueInt_Identification

    #region KeyValueInt_Identification_Default
    /// <summary>
    /// int値Default付保持クラス
    /// KeyValueInt_Identification(int値保持  ID付き)のｲﾝﾀｰﾌｪｰｽ　IUCKeyIdentificationIntを実装する
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueInt_Identification_Default : KeyValueInt_Identification, Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault
    {
        /// <summary>
        /// 表示用ﾃﾞﾌｫﾙﾄ値
        /// </summary>
        protected int _defaultvalue;
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id">ID値</param>
        /// <param name="initialValue">値</param>
        /// <param name="name">表示用ﾈｰﾑ</param>
        /// <param name="defaultValue">デフォルト値</param>
        public KeyValueInt_Identification_Default(string id, int initialValue, string name, int defaultValue)
            : base(id, initialValue, name)
        {
            // Stored apart from Value; CreateDefaultValue reads this field, not Value.
            _defaultvalue = defaultValue;
        }
        /// <summary>
        /// ディフォルトキーバリュー作成
        /// Defaultのインスタンス作成を行う
        /// </summary>
        public Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue CreateDefaultValue()
        {
            // Returns a bare KeyValueInt: ID "n", Value 7 and default 3 yield a holder with ID "n"
            // and Value 3, with no name or default.
            KeyValueInt keyval = new KeyValueInt(ID, _defaultvalue);
            return keyval;
        }

        public override object Clone()
        {
            // Uses the current Value and the stored default.
            return new KeyValueInt_Identification_Default(ID, Value, Name, _defaultvalue);
        }
    }
    #endregion KeyValueInt_Identification_Default

    #region KeyValueInt_Identification_Default_Limit
    /// <summary>
    /// int型の値をﾃﾞﾌｫﾙﾄ付き,修正方法要求付き表示用設定値を保持するクラス。
    /// KeyValueInt_Identification(int値保持  ID付き)のｲﾝﾀｰﾌｪｰｽ　IUCKeyIdentificationIntを実装する+ﾃﾞﾌｫﾙﾄ値＋最大/最小値
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueInt_Identification_Default_Limit : KeyValueInt_Identification_Default,
        Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt

    {
        /// <summary>
        /// 表示用最小値フィールド省略
        /// </summary>
        int _minValue;
        /// <summary>
        /// 表示用最大値フィールド
        /// </summary>
        int _maxValue;
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id">ID値</param>
        /// <param name="initialValue">int値</param>
        /// <param name="name">表示用名称</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        public KeyValueInt_Identification_Default_Limit(string id, int initialValue, string name, int defaultValue, int minValue, int maxValue)
            : base(id, initialValue, name, defaultValue)
        {
            // Not checked against each other or against Value; a maxValue below minValue is stored
            // as given.
            _minValue = minValue;
            _maxValue = maxValue;
        }
        /// <summary>
        /// 最大値
        /// </summary>
        public int MaxValue
        {
            get { return _maxValue; }
        }
        /// <summary>
        /// 最小値
        /// </summary>
        public int MinValue
        {
            get { return _minValue; }
        }
        public override object Clone()
        {
            // Rebuilds with the current Value and all stored bounds.
            return new KeyValueInt_Identification_Default_Limit(ID, Value, Name, _defaultvalue, _minValue, _maxValue);
        }
    }
	#endregion KeyValueInt_Identification_Default_Limit

    /// <summary>
    ///　表示用ﾘｽﾄ付ﾃﾞﾌｫﾙﾄ付き設定値を保持するクラス
    /// KeyValueInt_Identification(int値保持  ID付き)のｲﾝﾀｰﾌｪｰｽ　IUCKeyIdentificationIntを実装する+ﾃﾞﾌｫﾙﾄ値+表示用取り得る値ﾘｽﾄを取得
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueInt_Identification_Default_PossibleValue : KeyValueInt_Identification_Default,
        Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationPossibleValuesInt

    {
        /// <summary>
        ///　表示用取り得る値ﾘｽﾄﾌｨｰﾙﾄﾞ
        /// </summary>
        int[] _possibleValues;
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id">ID値</param>
        /// <param name="initialValue">int値</param>
        /// <param name="name">表示用名称</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="possibleValue">ディジタイザ出力ｺｰﾄﾞの表示用取り得る値</param>
        public KeyValueInt_Identification_Default_PossibleValue(
            string id, int initialValue, string name, int defaultValue
            , int[] possibleValue)
            : base(id, initialValue, name, defaultValue)
        {
            // possibleValue must be non-null, since its Length is read. The values are copied into
            // a new array, so later changes to the caller's array do not reach this object.
            this._possibleValues = new int[possibleValue.Length];
            possibleValue.CopyTo(this._possibleValues, 0);
        }
        /// <summary>
        ///　表示用取り得る値ﾘｽﾄﾌｨｰﾙﾄﾞ
        /// </summary>
        public int[] PossibleValues
        {
            // Returns the stored array itself, so a caller that changes its elements changes this
            // object's list.
            get { return _possibleValues; }
        }

        public override object Clone()
        {
            // Passing the stored array through the constructor gives the clone its own copy.
            return new KeyValueInt_Identification_Default_PossibleValue(ID, Value, Name, _defaultvalue, _possibleValues);
        }
    }

    #region KeyValueString
    /// <summary>
    /// string型の値を保持しているIUCKeyValueString実装クラス。
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueString : KeyValueBase, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString
    {
        /// <summary>
        /// 値ﾒﾝﾊﾞ
        /// </summary>
        string _value = string.Empty;
        /// <summary>
        /// 値？
        /// </summary>
        public string Value
        {
            // Starts as an empty string, but any value, including null, can be assigned.
            get { return _value; }
            set { _value = value; }
        }
        public override object Clone()
        {
            // Copies ID and Value into a new KeyValueString.
            return new KeyValueString() { ID = this.ID, Value = this.Value };
        }
    }
    #endregion KeyValueString

    #region KeyValueString_Identification
    /// <summary>
    /// string値保持  ID付KeyValueString (string値保持)のｲﾝﾀｰﾌｪｰｽ　IUCKeyIdentificationString
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueString_Identification : KeyValueString, Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationString
    {
        string _name;
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id">ID値</param>
        /// <param name="stringValue">値</param>
        /// <param name="name">表示用ﾈｰﾑ</param>
        public KeyValueString_Identification(string id, string stringValue, string name)
        {
            // KeyValueString has only a parameterless constructor, so the values are set through
            // the properties.
            this.ID = id;
            this.Value = stringValue;
            this._name = name;
        }

        #region IUCKeyIdentificationString メンバ

        public string Name
        {
            get { return _name; }
        }

        public override object Clone()
        {
            // Rebuilds from ID, Value and Name.
            return new KeyValueString_Identification(ID, Value, Name);
        }

        #endregion
    }
    #endregion KeyValueString_Identification

    #region KeyValueString_Identification_Default
    /// <summary>
    /// string値保持  ID付  Default値付の実装
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueString_Identification_Default : KeyValueString_Identification,
        Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault
    {
        /// <summary>
        /// defaultの値保持ﾒﾝﾊﾞ
        /// </summary>
        protected string _defaultvalue = string.Empty;
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id">ID値</param>
        /// <param name="initialValue">値</param>
        /// <param name="name">表示用ﾈｰﾑ</param>
        /// <param name="defaultValue">デフォルト値</param>
        public KeyValueString_Identification_Default(string id, string initialValue, string name, string defaultValue)
            : base(id, initialValue, name)
        {
            // Replaces the empty-string initializer with the given default, which may be null.
            _defaultvalue = defaultValue;
        }
        /// <summary>
        ///  ディフォルトキーバリュー作成
        ///  Defaultのインスタンス作成を行う
        /// </summary>
        public Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue CreateDefaultValue()
        {
            // Returns a bare KeyValueString holding the ID and the default as its Value.
            KeyValueString keyValue = new KeyValueString() { ID = this.ID, Value = this._defaultvalue };
            return keyValue;
        }

        public override object Clone()
        {
            // Uses the current Value and the stored default.
            return new KeyValueString_Identification_Default(ID, Value, Name, _defaultvalue);
        }
    }
	#endregion KeyValueString_Identification_Default

    #region KeyValueString_Named
    /// <summary>
    /// string値保持  DisplayValue付
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueString_Named : Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationPossibleValuesNamedString
    {
        /// <summary>
        /// 値ﾒﾝﾊﾞ
        /// </summary>
        string _value = string.Empty;
        /// <summary>
        /// 表示ﾒﾝﾊﾞ
        /// </summary>
        string _displayValue = string.Empty;
        /// <summary>
        /// キーバリュー初期化
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="displayValue">表示値</param>
        public KeyValueString_Named(string value, string displayValue)
        {
            // Pairs a stored value with the text to show for it; there is no ID, and both are
            // fixed here because only getters exist.
            _value = value;
            _displayValue = displayValue;
        }


        #region IUCKeyIdentificationPossibleValuesNamed メンバ
        /// <summary>
        /// 表示?
        /// </summary>
        public string DisplayValue
        {
            get
            {
                return _displayValue;
            }
        }

        #endregion
        #region IUCKeyIdentificationPossibleValues メンバ
        /// <summary>
        /// 値？
        /// </summary>
        public string Value
        {
            get
            {
                return _value;
            }
        }

        #endregion
        public virtual object Clone()
        {
            // A new pair with the same two strings.
            return new KeyValueString_Named(_value, _displayValue);
        }
    }
    #endregion KeyValueString_Named

    #region KeyValueString_Identification_Default_PossibleValue
    /// <summary>
    /// string値保持  ID付  Default値付  PossibleValue付の実装
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class KeyValueString_Identification_Default_PossibleValue : KeyValueString_Identification_Default,
        Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationPossibleValuesString
    {
        /// <summary>
        /// 表示用取り得る値のstring配列対応
        /// </summary>
        Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationPossibleValuesNamedString[] _possibleValues;
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id">ID値</param>
        /// <param name="initialValue">値</param>
        /// <param name="name">表示用ﾈｰﾑ</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="possibleValue">表示用取り得る値のstring配列</param>
        public KeyValueString_Identification_Default_PossibleValue(string id, string initialValue, string name, string defaultValue,
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationPossibleValuesNamedString[] possibleValue)
            : base(id, initialValue, name, defaultValue)
        {
            // possibleValue must be non-null. The array is copied into a new one, but the pair
            // objects in it are shared with the caller.
            this._possibleValues = new Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationPossibleValuesNamedString[possibleValue.Length];
            possibleValue.CopyTo(this._possibleValues, 0);
        }
        /// <summary>
        /// 表示用取り得る値のstring配列対応
        /// </summary>
        public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationPossibleValuesNamedString[] PossibleValues
        {
            // Returns the stored array itself, so changes to its elements affect this object.
            get { return _possibleValues; }
        }

        public override object Clone()
        {
            // The constructor copies the stored array, so the clone gets its own array holding the
            // same pair objects.
            return new KeyValueString_Identification_Default_PossibleValue(ID, Value, Name, _defaultvalue, _possibleValues);
        }
    }
    #endregion KeyValueString_Identification_Default_PossibleValue
}
