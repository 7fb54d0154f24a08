/*
 * Supplies fixed mixing percentages for channels A to D, so the blending section of a pump's
 * status tile can be previewed. StatusTileUIData creates three of these with identical values, one
 * per pump.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// ポンプステータスタイルのポンプ(A～C)に対応する、混合比をコントロールするDesignTimeData。
    /// </summary>
    internal class SolventBlendingControlData : CBM20A.Pump.SolventBlendingControlData
    {
        /// <summary>
        /// Defaults to BGE, but every instance built by StatusTileUIData gets Pump written over
        /// this value.
        /// </summary>
        public EnumComponentID ComponentID { get; set; } = EnumComponentID.BGE;

        public string FormattedMixingPercentA
        {
            get
            {
                return "100.0";
            }
        }

        public string FormattedMixingPercentB
        {
            get
            {
                return "0.0";
            }
        }

        public string FormattedMixingPercentC
        {
            get
            {
                return "45.6";
            }
        }

        public string FormattedMixingPercentD
        {
            get
            {
                return "7.3";
            }
        }
    }
}
