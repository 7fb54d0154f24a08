/*
 * Checks an injection volume against a fixed sample-loop volume, after first checking the vial
 * position through the shared HSSVialInfo. When _isUsing is set, a volume is accepted only if it
 * lies within RANGE_CHECK_EPSILON of the loop volume or of zero. When it is not set, any volume
 * and vial pass, and the description shows an open range from 0. The default and the current
 * volume are both the loop volume.
 */
using System;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.Unit;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{
  /// <summary>
  /// 試料の注入量情報を操作するクラスです。
  /// </summary>
  public class HSSVolumeInfo : IVolumeInfo
  {
    private HSSVialInfo _vialInfo;
    private double _loopVolume;
    private bool _isUsing = true;

    /// <summary>
    /// 初期化子です。
    /// </summary>
    /// <param name="loopVolume">サンプルループの容量</param>
    public HSSVolumeInfo(HSSVialInfo vialInfo, double loopVolume, bool isUsing)
    {
      _vialInfo = vialInfo;
      _loopVolume = loopVolume;
      _isUsing = isUsing;
    }

    /// <summary>
    /// 注入量の初期値を取得します。
    /// </summary>
    /// <returns>初期値。μLの単位</returns>
    public double GetDefault()
    {
      return this._loopVolume;
    }

    /// <summary>
    /// 注入量の単位を取得します。
    /// </summary>
    /// <returns>単位の文字列</returns>
    public string GetUnit()
    {
      UnitStrings unitstr = new UnitStrings();

      return unitstr.Get(UnitStrings.Eid.Unit_uL);
    }

    /// <summary>
    /// HSSの注入量説明文を取得します。
    /// </summary>
    /// <returns>説明文字列</returns>
    public string GetVaildDescription()
    {
      string unit = this.GetUnit();

      if (!_isUsing)
      {
        return string.Format(Resource.VolumeRangeAOCNoStepFormat, unit, 0, Double.MaxValue);
      }

      // In use, the range text carries only the unit and the loop volume.
      return string.Format(Resource.VolumeRangeFormat, unit, _loopVolume);
    }

    /// <summary>
    /// HSSの注入量を確認します。
    /// </summary>
    /// <param name="vialVolume">入力された注入量</param>
    /// <param name="error">、エラーとなった要因のリソースメッセージ</param>
    /// <returns>
    /// <para>true…入力値が正常</para>
    /// <para>false…入力値が異常</para>
    /// </returns>
    public bool Validate(double vialVolume, string vial, out string error)
    {
      if (!_isUsing)
      {
        error = string.Empty;
        return true;
      }

      string vialerror;
      // A vial failure returns the vial range text as the error before the volume is looked at.
      if (!_vialInfo.Validate(vial, out vialerror))
      {
        error = vialerror;
        return false;
      }

      // Both bounds are strict. Example with a loop of 1.0: 1.0 and 0.0 pass, while 0.5 fails and
      // returns the loop-volume description.
      bool result = ((this._loopVolume - DecimalPlacesService.RANGE_CHECK_EPSILON) < vialVolume &&
            vialVolume < (this._loopVolume + DecimalPlacesService.RANGE_CHECK_EPSILON)) ||
            Math.Abs(vialVolume) < DecimalPlacesService.RANGE_CHECK_EPSILON;

      error = result ? string.Empty : GetVaildDescription();

      return result;
    }

    /// <summary>
    /// HHSの注入量設定値を取得します。
    /// </summary>
    public double GetCurrentVolume()
    {
      return _loopVolume;
    }
  }
}
