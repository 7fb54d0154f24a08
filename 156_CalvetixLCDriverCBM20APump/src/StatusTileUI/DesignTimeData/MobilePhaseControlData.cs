/*
 * Gives one pump's mobile-phase sample, which exposes a set of bottle samples so every bottle
 * level can be previewed at once.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// ポンプステータスタイルのポンプ(A～C)に対応する、移動相と送液ポンプをコントロールするDesignTimeData
    /// </summary>
    internal class MobilePhaseControlData : CBM20A.Pump.MobilePhaseControlData
    {
        public EnumComponentID ComponentID { get; set; } = EnumComponentID.ISO;

        /// <summary>
        /// Builds a new four-element array on every read, in the order Full, Much, VeryLittle,
        /// Empty, so callers never share instances.
        /// </summary>
        public MobilePhaseBottleData[] GetMobilePhaseBottleData
        {
            get
            {
                return new MobilePhaseBottleData[] { new MobilePhaseBottleData_Full(), new MobilePhaseBottleData_Much(), new MobilePhaseBottleData_VeryLittle(), new MobilePhaseBottleData_Empty() };
            }
        }
    }
}
