using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.DataValidator
{
    /// <summary>
    /// 通信パラメータが正しいか確認するクラス
    /// </summary>
    public interface IMethodPreValidator
    {
        /// <summary>
        /// 値の妥当性を検証する。
        /// </summary>
        /// <param name="deviecSettings">対象となる装置の設定情報</param>
        /// <param name="targetCollection">検証するパラメータ値</param>
        /// <returns>値の妥当性を保持したオブジェクト</returns>
        OverallValidateResult Validate(IDeviceSettings deviecSettings, List<Calvetix.ChromeleonGCDriver.DataConverter.DDKPropertyValueInternal> targetCollection);
    }
}
