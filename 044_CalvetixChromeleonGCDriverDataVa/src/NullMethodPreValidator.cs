/*
 * Pre-validator that accepts everything: Validate ignores its arguments and returns a new result
 * with no errors, so IsOK is true.
 */
using System.Collections.Generic;

using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.DataValidator
{
    /// <summary>
    /// 何もしない、メソッド直接編集時のFormView編集入力値に対するValidationクラス
    /// テストクラス作成のため、パブリックアクセスとする
    /// </summary>
    public class NullMethodPreValidator : IMethodPreValidator
    {
        public OverallValidateResult Validate(IDeviceSettings deviecSettings, List<DDKPropertyValueInternal> targetCollection)
        {
            return new OverallValidateResult();
        }
    }
}
