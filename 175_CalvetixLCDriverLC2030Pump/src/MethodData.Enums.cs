using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// Data for Pump (Method)
    /// </summary>
    public partial class MethodData
    {
        /// <summary>
        /// Compressibilityの溶媒種類
        /// </summary>
        public enum EnumCompressibilityComposition
        {
            /// <summary>
            /// No explicit values are given, so the numbers follow declaration order from Water at
            /// 0 to Userdefined at 11; reordering the members changes stored type numbers.
            /// </summary>
            Water, Acetonitrile, Methanol, Ethanol, Propan_2_ol,
            Hexane, Heptane, Cyclohexane,
            EthylAcetate, Chloroform, Benzene, Userdefined
        }

        /// <summary>
        /// LowPresureGradient Only
        /// </summary>
        public enum EnumLPGEMode
        {
            /// <summary>
            /// Auto
            /// </summary>
            Auto = 0,

            /// <summary>
            /// Cycle 1
            /// </summary>
            cycle_1 = 1,

            /// <summary>
            /// Cycle 2
            /// </summary>
            cycle_2 = 2,

            /// <summary>
            /// Cycle 4
            /// </summary>
            cycle_4 = 4,

            /// <summary>
            /// Cycle 8
            /// </summary>
            cycle_8 = 8,

            /// <summary>
            ///  Cycle 10
            /// </summary>
            cycle_10 = 10
        }

        /// <summary>
        /// PurgeLine
        /// </summary>
        public enum EnumPurgeLine
        {
            /// <summary>
            /// 未使用
            /// </summary>
            None = 0,
            /// <summary>
            /// A1液
            /// </summary>
            MobilePhase_A1 = 1,
            /// <summary>
            /// B1液
            /// </summary>
            MobilePhase_B1 = 2,
            /// <summary>
            /// C1液
            /// </summary>
            MobilePhase_C1 = 3,
            /// <summary>
            /// D1液
            /// </summary>
            MobilePhase_D1 = 4,
            /// <summary>
            /// A2液
            /// </summary>
            MobilePhase_A2 = 5,
            /// <summary>
            /// B2液
            /// </summary>
            MobilePhase_B2 = 6,
            /// <summary>
            /// C2液
            /// </summary>
            MobilePhase_C2 = 7,
            /// <summary>
            /// D2液
            /// </summary>
            MobilePhase_D2 = 8
        }

        /// <summary>
        /// バルブポジション
        /// </summary>
        public enum EnumValvePosition
        {
            /// <summary>
            /// 1ポート
            /// </summary>
            Side_1 = 0,
            /// <summary>
            /// 2ポート
            /// </summary>
            Side_2 = 1
        }

        /// <summary>
        /// グラジエーション調整モード種類
        /// </summary>
        public enum EnumGradientAdjustmentMode
        {
            /// <summary>
            /// グラジエーション調整を行わない
            /// </summary>
            None=0,
            /// <summary>
            /// グラジエーション調整を行う
            /// </summary>
            Auto,
            /// <summary>
            /// 手動グラジエーション調整（インジェクション前）
            /// </summary>
            BeforeInjection,
            /// <summary>
            /// 手動グラジエーション調整（インジェクション後）
            /// </summary>
            AfterInjection
        }

        /// <summary>
        /// グラジエーション調整値入力単位種類
        /// </summary>
        public enum EnumGradientAdjustmentUnit
        {
            /// <summary>
            /// 調整値入力単位（容量単位）
            /// </summary>
            Volume,
            /// <summary>
            /// 調整値入力単位（時間単位）
            /// </summary>
            Time
        }
    }
}
