/*
 * Validates a list of flow-program rows against line limits and turns the rows into time-program
 * entries. ValidateFlowProgram first requires a non-null first row, then calls GetTimeProgram to
 * build the entries. It then checks the raw count of non-null rows against a mode-dependent limit
 * from CalcurateLimitLine, and finally checks the entry count plus TimeProgramLine against the
 * overall cap. TimeProgramList is the shared input for all of these and must be assigned before
 * any of them run, because GetTimeProgram reads its row 0 directly.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.Pump.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    internal class AdvancedFlowProgramData
    {
        /// <summary>
        /// Line caps for normal and fast mode. CalcurateLimitLine divides the cap by the
        /// COMMAND_COUNT value for the mode, so a mode with a larger count allows fewer rows.
        /// </summary>
        private static readonly int MAX_LINE = 400;
        private static readonly int MAX_LINE_LC_FAST = 320;
        private static readonly int COMMAND_COUNT_ISO = 1;
        private static readonly int COMMAND_COUNT_BGE = 3;
        private static readonly int COMMAND_COUNT_BGE_FASTLC = 2;
        private static readonly int COMMAND_COUNT_TGE = 5;
        private static readonly int COMMAND_COUNT_TGE_FASTLC = 3;
        private static readonly int COMMAND_COUNT_LPGE = 7;
        private static readonly int COMMAND_COUNT_LPGE_FASTLC = 4;
        /// <summary>
        /// Tolerances GetTimeProgram uses to decide whether a column is constant: flow within
        /// 0.00001, percentages within 0.1.
        /// </summary>
        private const double DOUBLE_EPSILON = 0.00001;
        private const double PERCENT_EPSILON = 0.1;

        /// <summary>
        /// Input rows. Null entries are skipped throughout, but row 0 must be non-null because it
        /// seeds the comparison in GetTimeProgram.
        /// </summary>
        internal List<FlowProgramData> TimeProgramList { get; set; }

        /// <summary>
        /// Extra line count that is added to the generated entry count in the final cap check.
        /// </summary>
        public int TimeProgramLine { get; set; }

        internal bool ValidateFlowProgram(bool isFastMode, PumpMode mode, out string message, out int currentLine)
        {
            if (!CheckFirstRow())
            {
                message = string.Empty;
                currentLine = 1;
                return false;
            }

            List<TimeProgram> timeProgram = null;
            try
            {
                timeProgram = GetTimeProgram();
            }
            catch (NullReferenceException)
            {
                message = "";
                currentLine = 0;
                return false;
            }

            message = string.Empty;
            // currentLine reports the number of generated entries, not the number of input rows.
            currentLine = timeProgram.Count;

            // 非表示の残りを含めた行数を算出
            int limitLine = CalcurateLimitLine(isFastMode, mode);

            // 入力行数が非表示の初期行を上回る場合はエラー
            if (limitLine < TimeProgramList.Count(m => m != null))
            {
                message = string.Format(Properties.Resources.Error_FlowProgramLine);
                return false;
            }

            // バリデートしたリストに余白行数を足し合わせてチェック
            int maxLine = isFastMode ? MAX_LINE_LC_FAST : MAX_LINE;
            // Example: in normal mode, 120 generated entries plus a TimeProgramLine of 250 gives
            // 370 <= 400 and passes; with a TimeProgramLine of 300 the total is 420, which fails
            // with the line-count error.
            if (timeProgram.Count + TimeProgramLine <= maxLine)
            {
                message = string.Empty;
                return true;
            }
            else
            {
                message = string.Format(Properties.Resources.Error_FlowProgramLine);
                return false;
            }
        }

        /// <summary>
        /// Divides the line cap by the command count for the mode. TGE in normal mode gives 400 / 5
        /// = 80 rows, and LPGE in fast mode gives 320 / 4 = 80. ISO, and any mode not listed, keeps
        /// a divisor of 1 and the full cap. Integer division truncates, so BGE in normal mode gives
        /// 400 / 3 = 133.
        /// </summary>
        private static int CalcurateLimitLine(bool isFastMode, PumpMode mode)
        {
            int limitLine = isFastMode ? MAX_LINE_LC_FAST : MAX_LINE;
            int count = COMMAND_COUNT_ISO;

            switch (mode)
            {
                case PumpMode.ISO:
                    count = COMMAND_COUNT_ISO;
                    break;

                case PumpMode.BGE:
                case PumpMode.BGEx2:
                    count = isFastMode ? COMMAND_COUNT_BGE_FASTLC : COMMAND_COUNT_BGE;
                    break;

                case PumpMode.TGE:
                    count = isFastMode ? COMMAND_COUNT_TGE_FASTLC : COMMAND_COUNT_TGE;
                    break;

                case PumpMode.LPGE:
                    count = isFastMode ? COMMAND_COUNT_LPGE_FASTLC : COMMAND_COUNT_LPGE;
                    break;
            }

            limitLine /= count;

            return limitLine;
        }

        /// <summary>
        /// 廃止メソッド
        /// </summary>
        /// <param name="isFastMode"></param>
        /// <param name="currentLine"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        internal bool ValidateLineCount(bool isFastMode, int currentLine, out string message)
        {
            // 入力欄のエラーチェック
            message = string.Empty;

            // 最大値判定
            int maxLine = isFastMode ? MAX_LINE_LC_FAST : MAX_LINE;

            // The supplied count alone must not exceed the cap, and the second check then adds
            // TimeProgramLine. With currentLine 390 and TimeProgramLine 20 the first test passes,
            // but 410 > 400 fails.
            if (maxLine < currentLine)
            {
                message = string.Format(Properties.Resources.Error_FlowProgramLine);
                return false;
            }


            if (currentLine + TimeProgramLine <= maxLine)
            {
                message = string.Empty;
                return true;
            }
            else
            {
                message = string.Format(Properties.Resources.Error_FlowProgramLine);
                return false;
            }
        }

        /// <summary>
        /// Guards GetTimeProgram, which dereferences row 0 without a check.
        /// </summary>
        private bool CheckFirstRow()
        {
            if (TimeProgramList == null || TimeProgramList.Count == 0 || TimeProgramList[0] == null) { return false; }
            return true;
        }

        /// <summary>
        /// Expands each row into per-column entries, emitting a column only when it varies. The
        /// first loop compares every non-null row against row 0, because the pre values are never
        /// updated, so a column is dropped when all rows match row 0 within tolerance. Example:
        /// rows (time 0, flow 1.0, B 10) and (time 5, flow 1.0, B 50) give one PercentB entry at
        /// time 5 and no flow entry.
        /// </summary>
        internal List<TimeProgram> GetTimeProgram()
        {
            var retList = new List<TimeProgram>();
            // An empty list returns an empty result before row 0 is read.
            if (TimeProgramList.Count == 0) { return retList; }

            // 初期値
            double preTime = TimeProgramList[0].Time;
            double preFlow = TimeProgramList[0].Flow;
            double preB = TimeProgramList[0].PercentB;
            double preC = TimeProgramList[0].PercentC;
            double preD = TimeProgramList[0].PercentD;
            int preCurveB = TimeProgramList[0].CurveB;
            int preCurveC = TimeProgramList[0].CurveC;
            int preCurveD = TimeProgramList[0].CurveD;

            // フラグ
            bool isFlowSame = true;
            bool isBSame = true;
            bool isCSame = true;
            bool isDSame = true;
            bool isCBSame = true;
            bool isCCSame = true;
            bool isCDSame = true;

            foreach (var oneItem in TimeProgramList)
            {
                if (oneItem == null) { continue; }
                isFlowSame = isFlowSame && Math.Abs(preFlow - oneItem.Flow) < DOUBLE_EPSILON;
                isBSame = isBSame && Math.Abs(preB - oneItem.PercentB) < PERCENT_EPSILON;
                isCSame = isCSame && Math.Abs(preC - oneItem.PercentC) < PERCENT_EPSILON;
                isDSame = isDSame && Math.Abs(preD - oneItem.PercentD) < PERCENT_EPSILON;

                isCBSame = isCBSame && preCurveB == oneItem.CurveB;
                isCCSame = isCCSame && preCurveC == oneItem.CurveC;
                isCDSame = isCDSame && preCurveD == oneItem.CurveD;
            }

            foreach (var item in TimeProgramList)
            {
                if (item == null) { continue; }

                double time = item.Time;
                // Rows whose time is exactly 0.0 take part only in the constancy check above; none
                // of their values are emitted.
                if ((time == 0.0d)) { continue; }

                // Entries for one row are appended in a fixed order: flow, B, C, D, then curves B,
                // C and D.
                if (!isFlowSame)
                {
                    var flowItem = new TimeProgramFlow();
                    flowItem.Time = time;
                    flowItem.Flow = item.Flow;
                    retList.Add(flowItem);
                }
                if (!isBSame)
                {
                    var bItem = new TimeProgramPercentB();
                    bItem.Time = time;
                    bItem.PercentB = item.PercentB;
                    retList.Add(bItem);
                }
                if (!isCSame)
                {
                    var cItem = new TimeProgramPercentC();
                    cItem.Time = time;
                    cItem.PercentC = item.PercentC;
                    retList.Add(cItem);
                }
                if (!isDSame)
                {
                    var dItem = new TimeProgramPercentD();
                    dItem.Time = time;
                    dItem.PercentD = item.PercentD;
                    retList.Add(dItem);
                }

                // Even when a curve column varies, a row whose curve value is 0 emits nothing for
                // that curve.
                if (!isCBSame && item.CurveB != 0)
                {
                    var cbItem = new TimeProgramCurveB();
                    cbItem.Time = time;
                    cbItem.CurveB = item.CurveB;
                    retList.Add(cbItem);
                }
                if (!isCCSame && item.CurveC != 0)
                {
                    var ccItem = new TimeProgramCurveC();
                    ccItem.Time = time;
                    ccItem.CurveC = item.CurveC;
                    retList.Add(ccItem);
                }
                if (!isCDSame && item.CurveD != 0)
                {
                    var cdItem = new TimeProgramCurveD();
                    cdItem.Time = time;
                    cdItem.CurveD = item.CurveD;
                    retList.Add(cdItem);
                }
            }
            return retList;
        }
    }
}
