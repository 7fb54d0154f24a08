/*
 * Supplies fixed concentration percentages for channels A to D, so the concentration display of
 * the pump status tile can be laid out in a designer without live data.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// コンポーネントの濃度情報を表示するDesignTimeData。
    /// </summary>
    internal class ConcControlData : CBM20A.Pump.ConcControlData
    {
        /// <summary>
        /// Defaults to ISO, but StatusTileUIData overwrites it with its own ComponentID (Pump) each
        /// time it builds this object.
        /// </summary>
        public EnumComponentID ComponentID { get; set; } = EnumComponentID.ISO;

        public string FormattedPercentA
        {
            get
            {
                return "100.0";
            }
        }

        public string FormattedPercentB
        {
            get
            {
                return "0.0";
            }
        }

        public string FormattedPercentC
        {
            get
            {
                return "12.3";
            }
        }

        public string FormattedPercentD
        {
            get
            {
                return "9.8";
            }
        }
    }
}
