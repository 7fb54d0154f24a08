/*
 * Maps the driver's three-way method overlap setting onto the universal control's values. Disabled
 * and Enabled map to their counterparts.
 */
using System;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// Methodオーバーラップ変換クラス
    /// ユニバーサルコントロールと、クロマトドライバで、以下の違いがある。
    /// クロマトドライバ：「指定なし」、「する」、「しない」
    /// UC：「指定なし」、「可能」、「不可」
    /// この差異を変換する。
    /// ラベル名は、クロマトドライバ
    /// 値はUCで返す。
    /// </summary>
    class OverlapModeConverter
    {
       public static MethodOverlapModes Convert(EMethodOverlap converterOverlap)
       {
           if(converterOverlap == EMethodOverlap.Disabled) return MethodOverlapModes.Disabled;
           if(converterOverlap == EMethodOverlap.Enabled) return MethodOverlapModes.Enabled;
           // Every other value, including the unspecified choice, becomes None.
           return MethodOverlapModes.None;
       }
    }
}
