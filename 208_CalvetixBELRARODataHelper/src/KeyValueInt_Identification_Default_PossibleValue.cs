/*
 * Stores an int setting with its ID, name and default value, plus a list of allowed values. The
 * constructor copies the caller's array into its own storage, and Clone rebuilds the object
 * through that same constructor. A clone therefore gets its own array with the same values.
 */
using System;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
  /// <summary>
  /// 可能な値を含めたint型データのクラス。
  /// </summary>
  public class KeyValueInt_Identification_Default_PossibleValue : KeyValueInt_Identification_Default, IUCKeyIdentificationPossibleValuesInt
  {
    #region field

    /// <summary>
    /// 可能な値
    /// </summary>
    private int[] _possibleValues;
    #endregion

    #region Constructors

    /// <summary>
    /// <see cref="KeyValueInt_Identification_Default_PossibleValue"/>の新しいインスタンスの初期化を行います。
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="initialValue">初期値</param>
    /// <param name="name">名前</param>
    /// <param name="defaultValue">デフォルト値</param>
    /// <param name="possibleValue">可能な値を集めた配列</param>
    public KeyValueInt_Identification_Default_PossibleValue(string id, int initialValue, string name, int defaultValue, int[] possibleValue)
      : base(id, initialValue, name, defaultValue)
    {
      // The array is copied here, so later changes to the caller's array do not reach this
      // instance. A null argument makes the Length access throw a NullReferenceException.
      _possibleValues = new int[possibleValue.Length];
      possibleValue.CopyTo(_possibleValues, 0);
    }
    #endregion

    #region IUCKeyIdentificationPossibleValuesInt
    /// <summary>
    /// 可能な値のリストを取得します。
    /// </summary>
    public int[] PossibleValues
    {
      get
      {
        // This returns the stored array itself, not a copy, so any change made through it is seen
        // by this instance and by later clones.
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
      // Passing the stored array back into the constructor makes the clone copy it, so the clone's
      // PossibleValues is a separate array.
      KeyValueInt_Identification_Default_PossibleValue i = new KeyValueInt_Identification_Default_PossibleValue(this.ID, this.Value, this.Name, this._defaultvalue, this._possibleValues);
      return i;
    }
    #endregion
  }

}
