/*
 * Pairs a stored string value with the text shown for it. Both are fixed at construction, and
 * Clone returns a new pair with the same two strings.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
  /// <summary>
  /// 表示ラベルを含めたstring型データのクラスを表します。
  /// </summary>
  public class KeyValueString_Named : IUCKeyIdentificationPossibleValuesNamedString
  {
    #region field

    /// <summary>
    /// Both fields start as empty strings, but the constructor overwrites them with whatever is
    /// passed in, including null.
    /// </summary>
    private string _value = string.Empty;
    private string _displayValue = string.Empty;
    #endregion

    #region Constructors
    /// <summary>
    /// <see cref="KeyValueString_Named"/>の新しいインスタンスの初期化を行います。
    /// </summary>
    /// <param name="value">値</param>
    /// <param name="displayValue">表示値</param>
    public KeyValueString_Named(string value, string displayValue)
    {
      this._value = value;
      this._displayValue = displayValue;
    }
    #endregion

    #region IUCKeyIdentificationPossibleValuesNamedString
    /// <summary>
    /// 名前を取得します。
    /// </summary>
    public string DisplayValue
    {
      get
      {
        return _displayValue;
      }
    }

    /// <summary>
    /// 値を取得します。
    /// </summary>
    public string Value
    {
      get
      {
        return _value;
      }
    }
    #endregion
    #region Method

    /// <summary>
    /// 現在のインスタンス、サブ オブジェクトのコピーを作成します。
    /// </summary>
    /// <returns>現在のインスタンスのコピー。</returns>
    public virtual object Clone()
    {
      // Clone is virtual, so a subclass can override it to copy its extra fields.
      KeyValueString_Named i = new KeyValueString_Named(this._value, this._displayValue);
      return i;
    }
    #endregion
  }

}
