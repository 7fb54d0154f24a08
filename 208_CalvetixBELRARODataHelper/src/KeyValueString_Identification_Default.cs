/*
 * Extends the named string setting with a default value. CreateDefaultValue produces a plain
 * KeyValueString holding this ID and that default, and Clone carries the default across together
 * with ID, Value and Name.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
  /// <summary>
  /// デフォルト値を含むstring型データの識別子を含めたクラスを表します。
  /// </summary>
  public class KeyValueString_Identification_Default : KeyValueString_Identification, IUCKeyIdentificationDefault
  {
    #region field

    /// <summary>
    /// デフォルト値
    /// </summary>
    protected string _defaultvalue = string.Empty;
    #endregion

    #region Constructors
    
    /// <summary>
    /// <see cref="KeyValueString_Identification_Default"/>の新しいインスタンスの初期化を行います。
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="initialValue">初期値</param>
    /// <param name="name">名前</param>
    /// <param name="defaultValue">デフォルト値</param>
    public KeyValueString_Identification_Default(string id, string initialValue, string name, string defaultValue)
      : base (id, initialValue, name)
    {
      // The default is stored separately from Value, so changing Value later leaves it unchanged.
      this._defaultvalue = defaultValue;
    }
    #endregion

    #region IUCKeyIdentificationDefault

    /// <summary>
    /// デフォルトのパラメーター値を作成します。
    /// </summary>
    /// <returns>デフォルト値が適用された <see cref="IUCKeyValue"/> 型のインスタンス。</returns>
    public IUCKeyValue CreateDefaultValue()
    {
      // The result is a plain KeyValueString, not this class, so it carries only ID and the
      // default value. For example, ID "Mode" with default "Auto" gives a KeyValueString with ID
      // "Mode" and Value "Auto".
      KeyValueString value = new KeyValueString() { ID = this.ID, Value = _defaultvalue};
      return value;
    }
    #endregion

    #region Method
    /// <summary>
    /// 現在のインスタンス、サブ オブジェクトのコピーを作成します。
    /// </summary>
    /// <returns>現在のインスタンスのコピー。</returns>
    public override object Clone()
    {
      // The protected _defaultvalue is passed directly, so the clone keeps the original default
      // even if Value has changed.
      KeyValueString_Identification_Default i = new KeyValueString_Identification_Default(this.ID, this.Value, this.Name, this._defaultvalue);
      return i;
    }
    #endregion
  }
}
