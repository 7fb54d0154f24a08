using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
  /// <summary>
  ///  最大値、最小値を含めたint型データのクラス。
  /// </summary>
  public class KeyValueInt_Identification_Default_Limit : KeyValueInt_Identification_Default, IUCKeyIdentificationLimitInt
  {
    #region Fields

    /// <summary>
    /// 許容される数値の最小値
    /// </summary>
    private int _minValue;

    /// <summary>
    /// 許容される数値の最大値
    /// </summary>
    private int _maxValue;

    #endregion

    #region Constructors

    /// <summary>
    /// <see cref="KeyValueInt_Identification_Default_Limit"/>の新しいインスタンスの初期化を行います。
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="initialValue">初期値</param>
    /// <param name="name">名前</param>
    /// <param name="defaultValue">デフォルト値</param>
    /// <param name="minValue">許容される数値の最小値</param>
    /// <param name="maxValue">許容される数値の最大値</param>
    public KeyValueInt_Identification_Default_Limit(string id, int initialValue, string name, int defaultValue, int minValue, int maxValue)
      : base (id, initialValue, name, defaultValue)
    {
      // The limits are stored as given. Nothing here checks that min is at most max, or that the
      // initial or default value lies between them.
      _minValue = minValue;
      _maxValue = maxValue;
    }

    #endregion

    #region IUCKeyIdentificationLimitInt
    
    /// <summary>
    /// 最大値を取得します。
    /// </summary>
    public int MaxValue
    {
      get
      {
        return _maxValue;
      }
    }

    /// <summary>
    /// 最小値を取得します。
    /// </summary>
    public int MinValue
    {
      get
      {
        return _minValue;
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
      // The copy is rebuilt from the current value, the default and both limits. A clone therefore
      // carries the same range as the source.
      KeyValueInt_Identification_Default_Limit i = new KeyValueInt_Identification_Default_Limit(this.ID, this.Value,this.Name,this._defaultvalue, this._minValue, this._maxValue);
      return i;
    }
    #endregion
  }

}
