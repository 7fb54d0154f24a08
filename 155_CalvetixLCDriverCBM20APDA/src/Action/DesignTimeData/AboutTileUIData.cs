/*
 * Supplies fixed sample values for the about tile at design time. It derives from the action's
 * about-tile data and passes null to the base constructor. Every property returns a constant, and
 * both the cell flag and the visible-lamp flag are true, so each group of values has data to show.
 */
using System;
using System.Xml.Serialization;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.PDA.Properties;

namespace Calvetix.LCDriver.CBM20A.PDA.Action.DesignTimeData
{
    /// <summary>
    /// AboutUI表示用のデザイン用クラスを提供します
    /// </summary>
    internal class AboutTileUIData : Action.AboutTileUIData
    {
        /// <summary>
        /// DataAboutUI のコンストラクタ
        /// </summary>
        public AboutTileUIData()
            : base(null)
        { 
        }

        /// <summary> セルを表示する場合はTrue </summary>
        public bool HasCellInformation
        {
            get
            {
                // Always true here, so the flow-cell values below are part of the sample.
                return true;
            }
        }

        /// <summary> 装置情報 </summary>
        public string ModelName
        {
            get
            {
                return "SPD-M20A";
            }
        }

        /// <summary> フローセルタイプ </summary>
        public string FlowCellType
        {
            get
            {
                return "STD";
            }
        }

        /// <summary> フローセルID </summary>
        public string FlowCellID
        {
            get
            {
                return "12345678 - A00AA";
            }
        }

        /// <summary> フローセル機能 </summary>
        public string FlowCellFunction
        {
            get
            {
                // Unlike the other values, this one comes from the localized resources, so it
                // follows the current UI culture.
                return Properties.Resources.CellFunctionString_None;
            }
        }

        /// <summary> フローセル光路長 </summary>
        public string FlowCellOpticalPathLength
        {
            get
            {
                // double.ToString() formats with the current culture, so the separator changes
                // with it: "123.456789" in one culture, "123,456789" in another.
                return 123.456789.ToString();
            }
        }

        /// <summary> フローセル容積 </summary>
        public string FlowCellVolume
        {
            get
            {
                return 123.456789.ToString();
            }
        }

        /// <summary> フローセル流入容積 </summary>
        public string FlowCellInletVolume
        {
            get
            {
                return 123.456789.ToString();
            }
        }

        /// <summary> フローセル流出容積 </summary>
        public string FlowCellOutletVolume
        {
            get
            {
                return 123.456789.ToString();
            }
        }

        /// <summary> 可視ランプがある場合はTrue </summary>
        public bool HasWLamp
        {
            get
            {
                // True so that the visible-lamp time and limit below have a sample to show next to
                // the D2 lamp values.
                return true;
            }
        }

        /// <summary> D2ランプ点灯時間 </summary>
        public string D2LampOperatingTime
        {
            get
            {
                // Integer times are turned into strings here because the tile properties are typed
                // as string.
                return 12345.ToString();
            }
        }

        /// <summary> D2ランプ点灯時間限界値 </summary>
        public string D2LampOperatingTimeLimit
        {
            get
            {
                return 2000.ToString();
            }
        }

        /// <summary> 可視ランプ点灯時間 </summary>
        public string WLampOperatingTime
        {
            get
            {
                return 1234.ToString();
            }
        }

        /// <summary> 可視ランプ点灯時間限界値 </summary>
        public string WLampOperatingTimeLimit
        {
            get
            {
                return 9876.ToString();
            }
        }
    }
}
