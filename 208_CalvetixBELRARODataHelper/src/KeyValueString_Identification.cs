/*
 * Adds a read-only display name to KeyValueString. The name is fixed by the constructor, and Clone
 * rebuilds the object through that constructor with the current ID, Value and Name.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
  /// <summary>
  /// string型データの識別子を含めたクラスを表します。
  /// </summary>
  public class KeyValueString_Identification : KeyValueString, IUCKeyIdentificationString
  {
    #region field

    /// <summary>
    /// There is no setter, so the name can only be set by the constructor.
    /// </summary>
    private string _name;
    #endregion

    #region Constructors
    /// <summary>
    /// <see cref="KeyValueString_Identification"/>の新しいインスタンスの初期化を行います。
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="stringValue">値</param>
    /// <param name="name">名前</param>
    public KeyValueString_Identification(string id, string stringValue, string name)
    {
      // ID and Value are assigned through their properties after the parameterless base
      // constructor has run, replacing the empty initial value.
      this.ID = id;
      this.Value = stringValue;
      this._name = name;
    }
    #endregion

    #region IUCKeyIdentificationString
    /// <summary>
    /// 名前を取得します。
    /// </summary>
    public string Name
    {
      get
      {
        return _name;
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
      // The result is a new instance with the same ID, current Value and Name, so later edits to
      // either object do not affect the other.
      KeyValueString_Identification i = new KeyValueString_Identification(this.ID, this.Value, this.Name);
      return i;
    }
    #endregion
  }

}
