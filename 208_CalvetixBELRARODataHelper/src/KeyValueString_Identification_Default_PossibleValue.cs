/*
 * Extends the named string setting with a default value and a list of allowed choices, each giving
 * a value and a display text. The constructor copies the choice array, and Clone goes back through
 * the constructor, so each instance has its own array. The choice objects themselves are shared
 * between copies.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
  /// <summary>
  /// 可能な値を含めたstring型データのクラスを表します。
  /// </summary>
  public class KeyValueString_Identification_Default_PossibleValue : KeyValueString_Identification_Default, IUCKeyIdentificationPossibleValuesString
  {
    #region field

    /// <summary>
    /// 可能な値
    /// </summary>
    private IUCKeyIdentificationPossibleValuesNamedString[] _possibleValues;
    #endregion

    #region Constructors
    /// <summary>
    /// <see cref="KeyValueString_Identification_Default_PossibleValue"/>の新しいインスタンスの初期化を行います。
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="initialValue">初期値</param>
    /// <param name="name">名前</param>
    /// <param name="defaultValue">デフォルト値</param>
    /// <param name="possibleValue">可能な値を集めた配列</param>
    public KeyValueString_Identification_Default_PossibleValue(string id, string initialValue, string name, string defaultValue, IUCKeyIdentificationPossibleValuesNamedString[] possibleValue)
      : base(id, initialValue, name, defaultValue)
    {
      // CopyTo copies element references, so the new array points at the same choice objects as
      // the caller's array. A null argument throws on Length.
      _possibleValues = new IUCKeyIdentificationPossibleValuesNamedString[possibleValue.Length];
      possibleValue.CopyTo(_possibleValues, 0);
    }
    #endregion

    #region IUCKeyIdentificationPossibleValuesString
    /// <summary>
    /// 可能な値のリストを取得します。
    /// </summary>
    public IUCKeyIdentificationPossibleValuesNamedString[] PossibleValues
    {
      get
      {
        // The stored array itself is returned, so replacing an element through it changes this
        // instance's choices.
        return _possibleValues;
      }
    }
    #endregion

    #region Method

    /// <summary>
    /// 現在のインスタンス、サブ オブジェクトのコピーを作成します。
    /// </summary>
    /// <returns>現在のインスタンスのコピー。</returns>
    public override object Clone()
    {
      // The clone gets a new array through the constructor, but its elements are the same choice
      // objects as this one's.
      KeyValueString_Identification_Default_PossibleValue i = new KeyValueString_Identification_Default_PossibleValue(this.ID, this.Value, this.Name, this._defaultvalue, this._possibleValues);
      return i;
    }
    #endregion
  }

}
