using System;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.PDA.Action
{
    public class SystemCheckUIData : SystemCheckUIDataBase
    {
        public SystemCheckUIData()
        {
            // Both data objects start as null and are assigned by the caller.
            this.SystemCheckMethodData = null;
            this.SystemCheckResultData = null;
        }

        public override bool SupportsSITT { get { return true; } }
        
        /// <summary>
        /// SCレポート作成オーダで作成するレポート形式の情報を取得する
        /// </summary>
        public override int ReportType
        {
            // Casts the method data without a null check, so it must be set before this is read.
            get { return (int)(((SystemCheckMethodData)this.SystemCheckMethodData).GetFlagSystemCheckReportType()); }
        }

        /// <summary>
        /// y切片・(x2相)・x切片取得ポイント数下限の補正値を取得する
        /// </summary>
        public override int PointNumberLowerLimitCorrectionValue { get { return 1; } }

        /// <summary>
        /// y切片・(x2相)・x切片取得ポイント数上限の補正値を取得する
        /// </summary>
        public override int PointNumberUpperLimitCorrectionValue { get { return -1; } }

        /// <summary>
        /// Fixed correction value for the end-point difference check on this detector.
        /// </summary>
        public override int EndPointDifferenceCheckCorrectionValue { get { return 20; } }
    }
}
