/*
 * Describes loop-sample vial and loop-volume settings as a config node, and turns the vial numbers
 * into an HSSVialInfo.
 */
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS10Config
{
    /// <summary>
    /// ループサンプルのデータ。
    /// </summary>
    public class HS10InjData : StructDataBase<HS10InjData>
    {
        /// <summary>
        /// デフォルト バイアル
        /// </summary>
        public IntData VialDefault { get; private set; }

        /// <summary>
        /// 最大バイアル（トレイは20本）
        /// </summary>
        public IntData VialMax { get; private set; }

        /// <summary>
        /// 最小バイアル
        /// </summary>
        public IntData VialMin { get; private set; }

        /// <summary>
        /// ループ容量（コンフィグのSample Loop Sizeと同じ範囲）
        /// </summary>
        public DoubleData LoopVolume { get; private set; }

        /// <summary>
        /// Each vial field passes its one constant three times with a step of 1. That pins the
        /// default vial to 1, the lowest to 1 and the highest to 20.
        /// </summary>
        private readonly int DEFAULT_NO = 1;
        private readonly int MIN_NO = 1;
        private readonly int MAX_NO = 20;

        /// <summary>
        /// 初期化
        /// </summary>
        public HS10InjData()
            : base("VialData", ConfigResource.VialData, true, true)
        {
            UnitStrings unitString = new UnitStrings();

            this.VialDefault = new IntData("VialDefault", ConfigResource.VialDefault, this.DEFAULT_NO, string.Empty, this.DEFAULT_NO, this.DEFAULT_NO, 1, true, true);
            this.VialMax = new IntData("VialMax", ConfigResource.VialMax, this.MAX_NO, string.Empty, this.MAX_NO, this.MAX_NO, 1, true, true);
            this.VialMin = new IntData("VialMin", ConfigResource.VialMin, this.MIN_NO, string.Empty, this.MIN_NO, this.MIN_NO, 1, true, true);
            // The volume uses the microlitre unit string. Its numbers 1.0, 0.0, 25.4 and 0.1
            // follow the same argument layout as the vial fields above.
            this.LoopVolume = new DoubleData("LoopVolume", ConfigResource.SampleLoop, 1.0, unitString.Get(UnitStrings.Eid.Unit_uL), 0.0, 25.4, 0.1, true, true);
        }

        /// <summary>
        /// バイアル情報を作成する
        /// </summary>
        /// <param name="isUsing">このGCのラインで使用するか</param>
        /// <returns>バイアル情報</returns>
        public HSSVialInfo CreateVialInfo(bool isUsing)
        {
            // The argument order is default, min, max and then the line flag, unlike the
            // max-before-min order of the properties.
            return new HSSVialInfo(this.VialDefault.GetIntValue(), this.VialMin.GetIntValue(), this.VialMax.GetIntValue(), isUsing);
        }
    }
}
