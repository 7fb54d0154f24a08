using System;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.PDA.Action
{
    public partial class SystemCheckUIData : SystemCheckUIDataBase
    {
        public bool SupportsSITT { get { return true; } }
        
        /// <summary>
        /// SCレポート作成オーダで作成するレポート形式の情報を取得する
        /// </summary>
        public int ReportType
        {
            // The method data comes from the values entered in the window.
            get { return (int)(this.GetMethodData().GetFlagSystemCheckReportType()); }
        }

        /// <summary>
        /// y切片・(x2相)・x切片取得ポイント数下限の補正値を取得する
        /// </summary>
        public int PointNumberLowerLimitCorrectionValue { get { return 1; } }

        /// <summary>
        /// y切片・(x2相)・x切片取得ポイント数上限の補正値を取得する
        /// </summary>
        public int PointNumberUpperLimitCorrectionValue { get { return -1; } }

        /// <summary>
        /// Fixed correction value for the end-point difference check on this detector.
        /// </summary>
        public int EndPointDifferenceCheckCorrectionValue { get { return 20; } }
    }
}
