/*
 * Provides a static-only helper for pump code: GetSolenoidValveText passes the solenoid valve
 * model to ValveType.GetSolenoidValveText and returns its text, and the private constructor blocks
 * instantiation.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper.Properties;

namespace Calvetix.LCDriver.CBM20A.Pump {
    class PumpCommonMethod {
        /// <summary>コンストラクタ</summary> 
        /// <remarks>インスタンスを作らせない</remarks> 
        private PumpCommonMethod() { }

        /// <summary>電磁バルブ型番用文字列置換を取得する</summary>
        /// <param name="solenoidValveModel">電磁バルブ型番</param>
        /// <returns>電磁バルブ型番用文字列</returns>
        internal static string GetSolenoidValveText(EnumSolenoidValveModel solenoidValveModel) {
            return ValveType.GetSolenoidValveText(solenoidValveModel);
        }
    }
}
