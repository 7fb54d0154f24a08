/*
 * Describes typed settings (int, double, bool and string) so that values sent to them can be
 * created and checked. RCPropertyDescriptionBase holds the ID, name and access mode. Int and
 * Double bases add unit, increment, formatting and default value, and subclasses add bounds or
 * lists of allowed values. Validation runs through a chain of CheckSetValue overrides: each one
 * calls its base first and adds its own test only when the base returned true, so failures are
 * reported in the order access, then type, then value. Small immutable classes at the top carry
 * bound, step and label/value data that callers pass into the list-based descriptions.
 */
using System;
using System.Linq;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.BELRARO.DataHelper {

  // possible values内表示用・値ペア
  internal class RCPropertyNamedString : IUCKeyIdentificationPossibleValuesNamedString {
    /// <summary>
    /// The label shown to the user and the value that is actually stored are kept separately;
    /// RCPropertyDescription_String_List matches incoming strings against Value only, never
    /// DisplayValue.
    /// </summary>
    private string _displayValue;
    private string _value;

    /// <summary>
    /// Both strings are stored as given, including null; nothing checks that they are non-empty or
    /// distinct.
    /// </summary>
    public RCPropertyNamedString(string displayValue, string value) {
      _displayValue = displayValue;
      _value = value;
    }
    public string DisplayValue { get { return _displayValue; } }
    public string Value { get { return _value; } }
  }

  // 制限・最小最大値
  internal class RCPropertyLimitInt : IUCKeyIdentificationLimitInt {
    private int _maxValue;
    private int _minValue;

    /// <summary>
    /// Takes the minimum first, then the maximum; the pair is stored unchecked, so a minimum above
    /// the maximum is kept as is.
    /// </summary>
    public RCPropertyLimitInt(int minValue, int maxValue) {
      _minValue = minValue;
      _maxValue = maxValue;
    }
    public int MaxValue { get { return _maxValue; } }
    public int MinValue { get { return _minValue; } }
  }

  // 書式・増減値(ステップ)
  internal class RCPropertyFormattingInt : IUCKeyIdentificationFormattingInt {
    private int _increment;

    /// <summary>
    /// Any increment is accepted, including zero or a negative step.
    /// </summary>
    public RCPropertyFormattingInt(int increment) {
      _increment = increment;
    }
    public int Increment { get { return _increment; } }
  }

  // 制限・最小最大値
  internal class RCPropertyLimitDouble : IUCKeyIdentificationLimitDouble {
    private double _maxValue;
    private double _minValue;

    /// <summary>
    /// Same argument order as the int version, minimum then maximum, stored without comparing them.
    /// </summary>
    public RCPropertyLimitDouble(double minValue, double maxValue) {
      _minValue = minValue;
      _maxValue = maxValue;
    }
    public double MaxValue { get { return _maxValue; } }
    public double MinValue { get { return _minValue; } }
  }

  // 書式・増減値(ステップ)
  internal class RCPropertyFormattingDouble : IUCKeyIdentificationFormattingDouble {
    private int _decimalPlaces;
    private double _increment;

    /// <summary>
    /// Decimal places and increment are independent values, for example 2 places with a 0.05 step;
    /// neither is checked against the other.
    /// </summary>
    public RCPropertyFormattingDouble(int decimalPlaces, double increment) {
      _decimalPlaces = decimalPlaces;
      _increment = increment;
    }
    public int DecimalPlaces { get { return _decimalPlaces; } }
    public double Increment { get { return _increment; } }
  }


  // 基本性質(ID, Name, AccessMode)
  // ※継承してプロパティ説明クラスを作成する
  internal abstract class RCPropertyDescriptionBase : IUCKeyIdentification, IUCKeyIdentificationDefault, IUCKeyIdentificationAccessMode {
    /// <summary>
    /// Every value produced by CreateValue or CreateDefaultValue in the subclasses is stamped with
    /// this ID, which ties the value back to its description.
    /// </summary>
    private string _id;
    private string _name;
    private eKeyIdentificationAccessModeTypes _accessMode;

    /// <summary>
    /// Each typed subclass returns a fresh value of its own type carrying this description's ID,
    /// but not necessarily its default value.
    /// </summary>
    public abstract IUCKeyValue CreateValue();

    protected RCPropertyDescriptionBase(string id, string name, eKeyIdentificationAccessModeTypes accessMode) {
      _id = id;
      _name = name;
      _accessMode = accessMode;
    }
    /// <summary>
    /// Copy constructor: only the ID is new, and name and access mode come from src, so the result
    /// describes the same setting under another key. Subclass copy constructors chain here and then
    /// copy their own fields.
    /// </summary>
    protected RCPropertyDescriptionBase(string id, RCPropertyDescriptionBase src) {
      _id = id;
      _name = src._name;
      _accessMode = src._accessMode;
    }
    /// <summary>
    /// The first step of the validation chain looks only at the access mode: ReadWrite or WriteOnly
    /// gives OK, and any other mode gives AccessDenied. The value itself is not inspected, so a
    /// null value passes this step. Overrides call this first, which is why an access failure wins
    /// over a type or range failure.
    /// </summary>
    public virtual bool CheckSetValue(IUCKeyValue value, out EResourceResult result) {
      if (_accessMode == eKeyIdentificationAccessModeTypes.ReadWrite || _accessMode == eKeyIdentificationAccessModeTypes.WriteOnly) {
        result = EResourceResult.OK;
        return true;
      }
      result = EResourceResult.AccessDenied;
      return false;
    }

    //IUCKeyIdentification
    public string ID { get { return _id; } }
    public string Name { get { return _name; } }

    //IUCKeyIdentificationDefault
    public virtual IUCKeyValue CreateDefaultValue() {
      // Every concrete class in this file reaches an override of this method through the Int,
      // Double, Bool or String branch, so this throw is hit only by a subclass that does not
      // override it.
      throw ExceptionHelper.CreateNotImplementedException(true);
    }
    //IUCKeyIdentificationAccessMode
    public eKeyIdentificationAccessModeTypes AccessMode { get { return _accessMode; } }
  }

  // Int基盤プロパティ説明クラス
  internal abstract class RCPropertyDescription_Int : RCPropertyDescriptionBase, IUCKeyIdentificationInt, IUCKeyIdentificationFormattingInt, IUCKeyIdentificationUnit {
    /// <summary>
    /// Unit and increment are exposed as metadata only; no CheckSetValue in this file reads them.
    /// </summary>
    private string _unit;
    private int _increment;
    /// <summary>
    /// Used only by CreateDefaultValue; CreateValue starts the value at 0 instead.
    /// </summary>
    private int _defaultValue;

    protected RCPropertyDescription_Int(string id, string name, string unit, int increment, int defaultValue, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, accessMode) {
      _unit = unit;
      _increment = increment;
      _defaultValue = defaultValue;
    }
    /// <summary>
    /// Copies unit, increment and default from src after the base has copied name and access mode.
    /// </summary>
    protected RCPropertyDescription_Int(string id, RCPropertyDescription_Int src)
      : base(id, src) {
      _unit = src._unit;
      _increment = src._increment;
      _defaultValue = src._defaultValue;
    }

    //RCPropertyDescriptionBase
    public override IUCKeyValue CreateValue() { return new KeyValueInt(ID, 0); }
    /// <summary>
    /// Adds a type test after the access test: anything that is not IUCKeyValueInt gives
    /// InvalidType. Because `is` is false for null, a null value also ends here with InvalidType
    /// when access is allowed. A true result therefore guarantees the value is IUCKeyValueInt, and
    /// the subclasses cast on that basis.
    /// </summary>
    public override bool CheckSetValue(IUCKeyValue value, out EResourceResult result) {
      bool ok = base.CheckSetValue(value, out result);
      if (ok && !(value is IUCKeyValueInt)) {
        result = EResourceResult.InvalidType;
        ok = false;
      }
      return ok;
    }

    //IUCKeyIdentificationFormattingInt
    public int Increment { get { return _increment; } }

    //IUCKeyIdentificationUnit
    public string Unit { get { return _unit; } }

    //IUCKeyIdentificationDefault
    public override IUCKeyValue CreateDefaultValue() { return new KeyValueInt(ID, _defaultValue); }
  }

  // Double基盤プロパティ説明クラス
  internal abstract class RCPropertyDescription_Double : RCPropertyDescriptionBase, IUCKeyIdentificationDouble, IUCKeyIdentificationFormattingDouble, IUCKeyIdentificationUnit {
    private string _unit;
    private int _decimalPlaces;
    private double _increment;
    /// <summary>
    /// Returned by CreateDefaultValue; CreateValue sets only the ID and leaves Value at whatever
    /// KeyValueDouble starts with.
    /// </summary>
    private double _defaultValue;

    protected RCPropertyDescription_Double(string id, string name, string unit, int decimalPlaces, double increment, double defaultValue, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, accessMode) {
      _unit = unit;
      _decimalPlaces = decimalPlaces;
      _increment = increment;
      _defaultValue = defaultValue;
    }
    protected RCPropertyDescription_Double(string id, RCPropertyDescription_Double src)
      : base(id, src) {
      _unit = src._unit;
      _decimalPlaces = src._decimalPlaces;
      _increment = src._increment;
      _defaultValue = src._defaultValue;
    }

    //RCPropertyDescriptionBase
    public override IUCKeyValue CreateValue() { return new KeyValueDouble() { ID = ID }; }
    /// <summary>
    /// Same access-then-type chain as the int base; a null or non-double value gives InvalidType
    /// once access is allowed.
    /// </summary>
    public override bool CheckSetValue(IUCKeyValue value, out EResourceResult result) {
      bool ok = base.CheckSetValue(value, out result);
      if (ok && !(value is IUCKeyValueDouble)) {
        result = EResourceResult.InvalidType;
        ok = false;
      }
      return ok;
    }

    //IUCKeyIdentificationFormattingDouble
    public int DecimalPlaces { get { return _decimalPlaces; } }
    public double Increment { get { return _increment; } }

    //IUCKeyIdentificationUnit
    public string Unit { get { return _unit; } }

    //IUCKeyIdentificationDefault
    public override IUCKeyValue CreateDefaultValue() { return new KeyValueDouble() { ID = ID, Value = _defaultValue }; }
  }

  //---------------------------------------------------------

  // int基盤 最小最大値あり
  internal class RCPropertyDescription_Int_Minmax : RCPropertyDescription_Int, IUCKeyIdentificationLimitInt {
    /// <summary>
    /// Both bounds are inclusive, as the comparison in CheckSetValue shows.
    /// </summary>
    private int _minValue;
    private int _maxValue;

    /// <summary>
    /// The bounds are not compared with each other, and defaultValue is not compared with them.
    /// </summary>
    public RCPropertyDescription_Int_Minmax(string id, string name, string unit, int increment, int minValue, int maxValue, int defaultValue, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, unit, increment, defaultValue, accessMode) {
      _minValue = minValue;
      _maxValue = maxValue;
    }
    public RCPropertyDescription_Int_Minmax(string id, RCPropertyDescription_Int_Minmax src)
      : base(id, src) {
      _minValue = src._minValue;
      _maxValue = src._maxValue;
    }

    //RCPropertyDescriptionBase
    public override bool CheckSetValue(IUCKeyValue value, out EResourceResult result) {
      bool ok = base.CheckSetValue(value, out result);
      if (ok) {
        // This cast cannot fail here, because the base check returns true only after confirming
        // the value is an IUCKeyValueInt. The base check must stay first so that a read-only
        // setting reports ValueBlocked rather than TypeMismatch.
        var v = ((IUCKeyValueInt)value).Value;
        // Bounds are inclusive. With min 0 and max 100, a value of 100 passes, while 101 or -1
        // gives InvalidValue. Unit and increment play no part; 7 passes even if the increment is
        // 5.
        if (v < _minValue || _maxValue < v) {
          result = EResourceResult.InvalidValue;
          ok = false;
        }
      }
      return ok;
    }

    //IUCKeyIdentificationLimitInt
    public int MaxValue { get { return _maxValue; } }
    public int MinValue { get { return _minValue; } }
  }

  // int基盤 選択肢listあり
  internal class RCPropertyDescription_Int_List : RCPropertyDescription_Int, IUCKeyIdentificationPossibleValuesInt {
    /// <summary>
    /// The caller's array is stored by reference, not copied, so later changes the caller makes to
    /// it change the accepted set. The PossibleValues getter hands out a clone instead.
    /// </summary>
    private int[] _possibleValues;

    public RCPropertyDescription_Int_List(string id, string name, string unit, int increment, int[] possibleValues, int defaultValue, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, unit, increment, defaultValue, accessMode) {
      _possibleValues = possibleValues;
    }
    public RCPropertyDescription_Int_List(string id, RCPropertyDescription_Int_List src)
      : base(id, src) {
      _possibleValues = src._possibleValues;
    }

    //RCPropertyDescriptionBase
    public override bool CheckSetValue(IUCKeyValue value, out EResourceResult result) {
      bool ok = base.CheckSetValue(value, out result);
      if (ok) {
        // Membership uses Linq Contains with exact equality. With allowed values {1, 2, 4}, a
        // value of 3 gives InvalidValue even though it lies between allowed entries.
        var v = ((IUCKeyValueInt)value).Value;
        if (!_possibleValues.Contains(v)) {
          result = EResourceResult.InvalidValue;
          ok = false;
        }
      }
      return ok;
    }

    //IUCKeyIdentificationPossibleValuesInt
    public int[] PossibleValues { get { return _possibleValues == null ? (int[])null : (int[])_possibleValues.Clone(); } }
  }

  // int基盤 最小最大値・選択肢listあり
  internal class RCPropertyDescription_Int_Hybrid : RCPropertyDescription_Int, IUCKeyIdentificationLimitInt, IUCKeyIdentificationPossibleValuesInt {
    /// <summary>
    /// No CheckSetValue override exists here, so validation stops at RCPropertyDescription_Int:
    /// access and type only. Min, max and the list are exposed for callers to read.
    /// </summary>
    private int _minValue;
    private int _maxValue;
    private int[] _possibleValues;

    public RCPropertyDescription_Int_Hybrid(string id, string name, string unit, int increment, int minValue, int maxValue, int[] possibleValues, int defaultValue, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, unit, increment, defaultValue, accessMode) {
      _minValue = minValue;
      _maxValue = maxValue;
      _possibleValues = possibleValues;
    }
    /// <summary>
    /// The copy shares the same possible-values array as src, because only the reference is copied.
    /// </summary>
    public RCPropertyDescription_Int_Hybrid(string id, RCPropertyDescription_Int_Hybrid src)
      : base(id, src) {
      _minValue = src._minValue;
      _maxValue = src._maxValue;
      _possibleValues = src._possibleValues;
    }

    //IUCKeyIdentificationLimitInt
    public int MaxValue { get { return _maxValue; } }
    public int MinValue { get { return _minValue; } }

    //IUCKeyIdentificationPossibleValuesInt
    public int[] PossibleValues { get { return _possibleValues == null ? (int[])null : (int[])_possibleValues.Clone(); } }

  }

  // int基盤 最小最大値   setting values have the size of one by chanels
  internal class RCPropertyDescription_Int_MinmaxList : RCPropertyDescription_Int_Minmax, IKeyIdentificationLimitListInt {
    /// <summary>
    /// CheckSetValue is inherited from RCPropertyDescription_Int_Minmax, so a set is tested against
    /// the single inherited minimum and maximum. These per-entry arrays are only exposed through
    /// Limits and Formats.
    /// </summary>
    private IUCKeyIdentificationLimitInt[] _limits;
    private IUCKeyIdentificationFormattingInt[] _formats;

    /// <summary>
    /// minValue and maxValue go to the Minmax base for validation. The two arrays are stored by
    /// reference, and their lengths are not checked against each other.
    /// </summary>
    public RCPropertyDescription_Int_MinmaxList(string id, string name, string unit, int increment, int minValue, int maxValue,
                                                 IUCKeyIdentificationLimitInt[] limits, IUCKeyIdentificationFormattingInt[] formats, int defaultValue, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, unit, increment, minValue, maxValue, defaultValue, accessMode) {
      _limits = limits;
      _formats = formats;
    }
    public RCPropertyDescription_Int_MinmaxList(string id, RCPropertyDescription_Int_MinmaxList src)
      : base(id, src) {
      _limits = src._limits;
      _formats = src._formats;
    }

    //IKeyIdentificationLimitListInt
    public IUCKeyIdentificationLimitInt[] Limits { get { return _limits == null ? (IUCKeyIdentificationLimitInt[])null : (IUCKeyIdentificationLimitInt[])_limits.Clone(); } }
    /// <summary>
    /// Clone makes a shallow copy: callers get a new array, but its elements are the same limit and
    /// format objects.
    /// </summary>
    public IUCKeyIdentificationFormattingInt[] Formats { get { return _formats == null ? (IUCKeyIdentificationFormattingInt[])null : (IUCKeyIdentificationFormattingInt[])_formats.Clone(); } }
  }

  //---------------------------------------------------------

  // Double基盤 最小最大値あり
  internal class RCPropertyDescription_Double_Minmax : RCPropertyDescription_Double, IUCKeyIdentificationLimitDouble {
    /// <summary>
    /// Inclusive bounds, applied in CheckSetValue after the access and type checks.
    /// </summary>
    private double _minValue;
    private double _maxValue;

    public RCPropertyDescription_Double_Minmax(string id, string name, string unit, int decimalPlaces, double increment, double minValue, double maxValue, double defaultValue, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, unit, decimalPlaces, increment, defaultValue, accessMode) {
      _minValue = minValue;
      _maxValue = maxValue;
    }
    public RCPropertyDescription_Double_Minmax(string id, RCPropertyDescription_Double_Minmax src)
      : base(id, src) {
      _minValue = src._minValue;
      _maxValue = src._maxValue;
    }

    //RCPropertyDescriptionBase
    public override bool CheckSetValue(IUCKeyValue value, out EResourceResult result) {
      bool ok = base.CheckSetValue(value, out result);
      if (ok) {
        // This cast is valid only because the base check has already confirmed the value is an
        // IUCKeyValueDouble.
        var v = ((IUCKeyValueDouble)value).Value;
        // With min 0.0 and max 1.5, a value of 1.5 passes and 1.5000001 gives InvalidValue;
        // decimal places and increment are not applied before the comparison.
        if (v < _minValue || _maxValue < v) {
          result = EResourceResult.InvalidValue;
          ok = false;
        }
      }
      return ok;
    }

    //IUCKeyIdentificationLimitDouble
    public double MaxValue { get { return _maxValue; } }
    public double MinValue { get { return _minValue; } }
  }

  // Double基盤 選択肢listあり
  internal class RCPropertyDescription_Double_List : RCPropertyDescription_Double, IUCKeyIdentificationPossibleValuesDouble {
    /// <summary>
    /// Stored by reference, as in the int list; the getter returns a clone.
    /// </summary>
    private double[] _possibleValues;

    public RCPropertyDescription_Double_List(string id, string name, string unit, int decimalPlaces, double increment, double[] possibleValues, double defaultValue, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, unit, decimalPlaces, increment, defaultValue, accessMode) {
      _possibleValues = possibleValues;
    }
    public RCPropertyDescription_Double_List(string id, RCPropertyDescription_Double_List src)
      : base(id, src) {
      _possibleValues = src._possibleValues;
    }

    //RCPropertyDescriptionBase
    public override bool CheckSetValue(IUCKeyValue value, out EResourceResult result) {
      bool ok = base.CheckSetValue(value, out result);
      if (ok) {
        var v = ((IUCKeyValueDouble)value).Value;
        // Contains compares doubles exactly, so a computed value such as 0.1 + 0.2 does not match
        // a listed 0.3 and gives InvalidValue.
        if (!_possibleValues.Contains(v)) {
          result = EResourceResult.InvalidValue;
          ok = false;
        }
      }
      return ok;
    }

    //IUCKeyIdentificationPossibleValuesDouble
    public double[] PossibleValues { get { return _possibleValues == null ? (double[])null : (double[])_possibleValues.Clone(); } }
  }

  // Double基盤 最小最大値・選択肢listあり
  internal class RCPropertyDescription_Double_Hybrid : RCPropertyDescription_Double, IUCKeyIdentificationLimitDouble, IUCKeyIdentificationPossibleValuesDouble {
    /// <summary>
    /// Like the int hybrid, this class has no CheckSetValue override, so a set is checked only for
    /// access and double type. Bounds and list are exposed as metadata.
    /// </summary>
    private double _minValue;
    private double _maxValue;
    private double[] _possibleValues;

    public RCPropertyDescription_Double_Hybrid(string id, string name, string unit, int decimalPlaces, double increment, double minValue, double maxValue, double[] possibleValues, double defaultValue, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, unit, decimalPlaces, increment, defaultValue, accessMode) {
      _minValue = minValue;
      _maxValue = maxValue;
      _possibleValues = possibleValues;
    }
    public RCPropertyDescription_Double_Hybrid(string id, RCPropertyDescription_Double_Hybrid src)
      : base(id, src) {
      _minValue = src._minValue;
      _maxValue = src._maxValue;
      _possibleValues = src._possibleValues;
    }

    //IUCKeyIdentificationLimitDouble
    public double MaxValue { get { return _maxValue; } }
    public double MinValue { get { return _minValue; } }

    //IUCKeyIdentificationPossibleValuesDouble
    public double[] PossibleValues { get { return _possibleValues == null ? (double[])null : (double[])_possibleValues.Clone(); } }
  }

  // Double基盤 最小最大値   setting values have the size of one by chanels
  internal class RCPropertyDescription_Double_MinmaxList : RCPropertyDescription_Double_Minmax, IKeyIdentificationLimitListDouble {
    /// <summary>
    /// CheckSetValue comes from RCPropertyDescription_Double_Minmax and uses the single inherited
    /// bounds; these arrays are not consulted when validating.
    /// </summary>
    private IUCKeyIdentificationLimitDouble[] _limits;
    private IUCKeyIdentificationFormattingDouble[] _formats;

    public RCPropertyDescription_Double_MinmaxList(string id, string name, string unit, int decimalPlaces, double increment, double minValue, double maxValue,
                                                 IUCKeyIdentificationLimitDouble[] limits, IUCKeyIdentificationFormattingDouble[] formats, double defaultValue, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, unit, decimalPlaces, increment, minValue, maxValue, defaultValue, accessMode) {
      _limits = limits;
      _formats = formats;
    }
    public RCPropertyDescription_Double_MinmaxList(string id, RCPropertyDescription_Double_MinmaxList src)
      : base(id, src) {
      _limits = src._limits;
      _formats = src._formats;
    }

    //IKeyIdentificationLimitListDouble
    public IUCKeyIdentificationLimitDouble[] Limits { get { return _limits == null ? (IUCKeyIdentificationLimitDouble[])null : (IUCKeyIdentificationLimitDouble[])_limits.Clone(); } }
    /// <summary>
    /// Shallow clone: a new array holding the same limit and format objects.
    /// </summary>
    public IUCKeyIdentificationFormattingDouble[] Formats { get { return _formats == null ? (IUCKeyIdentificationFormattingDouble[])null : (IUCKeyIdentificationFormattingDouble[])_formats.Clone(); } }
  }

  //---------------------------------------------------------

  // bool プロパティ説明クラス
  internal class RCPropertyDescription_Bool : RCPropertyDescriptionBase, IUCKeyIdentificationBool {
    /// <summary>
    /// Handed out by CreateDefaultValue; CreateValue sets only the ID.
    /// </summary>
    private bool _defaultValue;

    public RCPropertyDescription_Bool(string id, string name, bool defaultValue, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, accessMode) {
      _defaultValue = defaultValue;
    }
    public RCPropertyDescription_Bool(string id, RCPropertyDescription_Bool src)
      : base(id, src) {
      _defaultValue = src._defaultValue;
    }

    //RCPropertyDescriptionBase
    public override IUCKeyValue CreateValue() { return new KeyValueBool() { ID = ID }; }
    /// <summary>
    /// Order is access first, then type; a null value or one that is not IUCKeyValueBool gives
    /// InvalidType.
    /// </summary>
    public override bool CheckSetValue(IUCKeyValue value, out EResourceResult result) {
      bool ok = base.CheckSetValue(value, out result);
      if (ok && !(value is IUCKeyValueBool)) {
        result = EResourceResult.InvalidType;
        ok = false;
      }
      return ok;
    }

    //IUCKeyIdentificationDefault
    public override IUCKeyValue CreateDefaultValue() { return new KeyValueBool() { ID = ID, Value = _defaultValue }; }
  }

  // String基盤プロパティ説明クラス
  internal class RCPropertyDescription_String : RCPropertyDescriptionBase, IUCKeyIdentificationString {
    /// <summary>
    /// Starts as string.Empty, so the constructor without a default yields an empty-string default.
    /// The four-argument constructor may replace it with null.
    /// </summary>
    private string _defaultValue = string.Empty;

    public RCPropertyDescription_String(string id, string name, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, accessMode) {
    }
    public RCPropertyDescription_String(string id, string name, string defaultValue, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, accessMode) {
      _defaultValue = defaultValue;
    }
    public RCPropertyDescription_String(string id, RCPropertyDescription_String src)
      : base(id, src) {
      _defaultValue = src._defaultValue;
    }

    //RCPropertyDescriptionBase
    public override IUCKeyValue CreateValue() { return new KeyValueString() { ID = ID }; }
    /// <summary>
    /// Same two-step check as the other typed bases: access, then IUCKeyValueString, with null
    /// ending as InvalidType.
    /// </summary>
    public override bool CheckSetValue(IUCKeyValue value, out EResourceResult result) {
      bool ok = base.CheckSetValue(value, out result);
      if (ok && !(value is IUCKeyValueString)) {
        result = EResourceResult.InvalidType;
        ok = false;
      }
      return ok;
    }

    //IUCKeyIdentificationDefault
    public override IUCKeyValue CreateDefaultValue() { return new KeyValueString() { ID = ID, Value = _defaultValue }; }
  }

  // string基盤 選択肢listあり
  internal class RCPropertyDescription_String_List : RCPropertyDescription_String, IUCKeyIdentificationPossibleValuesString {
    /// <summary>
    /// Entries are scanned in array order, and duplicates are allowed; the first match ends the
    /// scan.
    /// </summary>
    private IUCKeyIdentificationPossibleValuesNamedString[] _possibleValues;//非表示用value対応テーブル
    private int _defaultValueIndex;//無指定時の初期設定(0～)
    
    /// <summary>
    /// 選択肢範囲種別による生成
    /// </summary>
    /// <param name="id">ID　日本語可</param>
    /// <param name="name">表示名　日本語可</param>
    /// <param name="possibleValues">表示用文言リストと実際に読み書きを行うビット組みが対になった配列</param>
    /// <param name="defaultValueIndex">初期設定時に選択する選択肢</param>
    /// <param name="accessMode">アクセス権限</param>
    public RCPropertyDescription_String_List(string id, string name, IUCKeyIdentificationPossibleValuesNamedString[] possibleValues, int defaultValueIndex, eKeyIdentificationAccessModeTypes accessMode)
      : base(id, name, accessMode) {
      _possibleValues = possibleValues;
      // The index is not range-checked here, but CreateDefaultValue indexes the array with it. The
      // array must therefore be non-null and the index must lie between 0 and Length-1; with three
      // entries, only 0, 1 and 2 work.
      _defaultValueIndex = defaultValueIndex;
    }
    /// <summary>
    /// The copy shares src's entry array and keeps the same default index.
    /// </summary>
    public RCPropertyDescription_String_List(string id, RCPropertyDescription_String_List src)
      : base(id, src) {
      _possibleValues = src._possibleValues;
      _defaultValueIndex = src._defaultValueIndex;
    }

    //RCPropertyDescriptionBase
    public override bool CheckSetValue(IUCKeyValue value, out EResourceResult result) {
      bool ok = base.CheckSetValue(value, out result);
      if (ok) {
        // This cast relies on the base check having confirmed the value is an IUCKeyValueString.
        var v = ((IUCKeyValueString)value).Value;
        // Null and empty strings are rejected before the scan, so an entry whose Value is empty
        // can never be set.
        if (string.IsNullOrEmpty(v)) {
          result = EResourceResult.InvalidValue;
          ok = false;
        } else {
          bool exist = false;
          // Compares with string ==, which is ordinal and case-sensitive. With stored values "A"
          // and "B", an input of "a" finds no match and gives InvalidValue.
          foreach (var select in _possibleValues) {
            if (select.Value == v) {
              exist = true;
              break;
            }
          }
          if (!exist) {
            result = EResourceResult.InvalidValue;
            ok = false;
          }
        }
      }
      return ok;
    }

    //IUCKeyIdentificationPossibleValuesString
    public IUCKeyIdentificationPossibleValuesNamedString[] PossibleValues { get { return _possibleValues == null ? (IUCKeyIdentificationPossibleValuesNamedString[])null : (IUCKeyIdentificationPossibleValuesNamedString[])_possibleValues.Clone(); } }
    //IUCKeyIdentificationDefault
    public override IUCKeyValue CreateDefaultValue() { return new KeyValueString() { ID = ID, Value = _possibleValues[_defaultValueIndex].Value }; }
  }
}
