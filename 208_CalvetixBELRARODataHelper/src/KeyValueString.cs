/*
 * Holds a string value alongside the ID kept by KeyValueBase, and copies both into a new instance
 * on Clone.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
  /// <summary>
  /// string型データのクラスを表します。
  /// </summary>
  public  class KeyValueString : KeyValueBase, IUCKeyValueString
  {
    #region Field
    /// <summary>
    /// 値
    /// </summary>
    private string _value = string.Empty;
    #endregion

    #region IUCKeyValueString
    /// <summary>
    /// 値を取得または設定します。
    /// </summary>
    public string Value
    {
      get
      {
        return _value;
      }
      set
      {
        this._value = value;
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
      // Only ID and Value are carried across. The string is shared, which is harmless because
      // strings are immutable.
      KeyValueString value = new KeyValueString() {ID = this.ID, Value = this.Value};
      return value;

    }
    #endregion
  }

}
