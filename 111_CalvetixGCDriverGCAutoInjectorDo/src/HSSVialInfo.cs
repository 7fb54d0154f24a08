/*
 * Holds the allowed vial position range and uses it to clamp stepped positions and to check typed
 * positions. The lower bound is _minPosition. The upper bound from GetMaxNo is _maxPosition only
 * when _useHS20 is set, and int.MaxValue otherwise; every method reads it through GetMaxNo.
 * Validate reports a failure with the range text from GetVaildDescription.
 */
using System;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.Unit;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{
  /// <summary>
  /// 試料のviAL位置情報を操作するクラスです。
  /// </summary>
  public class HSSVialInfo : IVialInfo
  {
    private int _defaultPosition = 1;
    private int _minPosition = 1;
    private int _maxPosition = 90;
    private bool _useHS20 = true;

    /// <summary>
    /// 初期化処理を行います。
    /// </summary>
    /// <param name="maxPosition">viAL位置の上限値</param>
    public HSSVialInfo(int defaultPosition, int minPosition, int maxPosition, bool useHS20)
    {
      _defaultPosition = defaultPosition;
      _minPosition = minPosition;
      _maxPosition = maxPosition;
      _useHS20 = useHS20;
    }

    /// <summary>
    /// viAL位置の初期値を取得します。
    /// </summary>
    /// <returns>初期値を返します。</returns>
    public int GetDefaultNo()
    {
      return _defaultPosition;
    }

    /// <summary>
    /// viAL位置の上限値を取得します。
    /// </summary>
    /// <returns>上限値</returns>
    public int GetMaxNo()
    {
      // Without HS20, the upper limit is effectively removed.
      if (!_useHS20)
      {
        return Int32.MaxValue;
      }

      return _maxPosition;
    }

    /// <summary>
    /// HSSのViAL位置説明文を取得します。
    /// </summary>
    /// <returns>説明文</returns>
    public string GetVaildDescription()
    {
      int maxVial = this.GetMaxNo();
      // The minimum and the effective maximum fill the range resource's arguments.
      return string.Format(Resource.VialRangeFormat, _minPosition, maxVial);
    }

    public string GetNextVial(string currentVial, int incrementBy)
    {
      int val;
      // Text that is not an integer is returned unchanged rather than stepped.
      if (!int.TryParse(currentVial, out val))
      {
        return currentVial;
      }

      int min = _minPosition;
      int max = GetMaxNo();

      // Example with the range 1 to 90: "89" plus 3 gives 92 and returns "90"; "2" minus 5 gives
      // -3 and returns "1".
      int nextValue = val + incrementBy;
      if (nextValue < min)
      {
        return min.ToString();
      }
      else if (max < nextValue)
      {
        return max.ToString();
      }
      else
      {
        return nextValue.ToString();
      }
    }

    /// <summary>
    /// HSSのViAL位置を検査します。
    /// </summary>
    /// <param name="vial">入力されたViAL位置</param>
    /// <param name="error">、エラーとなった要因のリソースメッセージ</param>
    /// <returns>
    /// <para>true…入力値が正常</para>
    /// <para>false…入力値が異常</para>
    /// </returns>
    public bool Validate(string vial, out string error)
    {
      int check;
      // Non-integer input fails with an empty error string, not the range text.
      if (!int.TryParse(vial, out check))
      {
        error = string.Empty;
        return false;
      }

      int min = _minPosition;
      int max = GetMaxNo();

      bool result = min <= check && check <= max;

      error = result ? string.Empty : GetVaildDescription();

      return result;
    }
  }
}
