/*
 * Checks a list of flow program rows against line limits and converts it into separate time
 * program commands, one per varying parameter. ValidateFlowProgram first rejects a missing or
 * empty list. It then builds the commands with GetTimeProgram and checks the number of gradient
 * rows against a limit that depends on the pump mode. Finally it checks the command count plus
 * TimeProgramLine against the overall maximum. GetTimeProgram makes two passes: it finds which
 * parameters stay constant across all rows, then emits commands only for the parameters that vary.
 * TimeProgramList must be assigned before either method is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.Pump.Properties;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// 時間プログラムのアドバンスコマンドが扱うデータクラス
    /// </summary>
    internal class AdvancedFlowProgramData
    {
        #region Fields

        /// <summary>
        /// Overall line maximum: 400 normally and 320 in fast mode. CalcurateLimitLine divides
        /// these by a per-mode command count, and the validators compare totals against them
        /// directly.
        /// </summary>
        private static readonly int MAX_LINE = 400;
        private static readonly int MAX_LINE_LC_FAST = 320;

        //時間プログラムの各コマンド数
        private static readonly int COMMAND_COUNT_ISO = 1;
        /// <summary>
        /// Divisors used by CalcurateLimitLine, so that each gradient row is allowed room for this
        /// many commands; for example, BGE outside fast mode gives 400 / 3 = 133 rows.
        /// </summary>
        private static readonly int COMMAND_COUNT_BGE = 3;
        private static readonly int COMMAND_COUNT_BGE_FASTLC = 2;
        private static readonly int COMMAND_COUNT_TGE = 5;
        private static readonly int COMMAND_COUNT_TGE_FASTLC = 3;
        private static readonly int COMMAND_COUNT_LPGE = 7;
        private static readonly int COMMAND_COUNT_LPGE_FASTLC = 4;

        #endregion

        #region Properties
        /// <summary>
        /// AFLコマンドが登録している時間プログラムのリスト
        /// </summary>
        internal List<FlowProgramData> TimeProgramList { get; set; }

        /// <summary>
        /// Added to the counted lines in both ValidateFlowProgram and ValidateLineCount before the
        /// comparison with the maximum.
        /// </summary>
        public int TimeProgramLine { get; set; }
        #endregion

        #region InternalMethods
        /// <summary>
        /// 時間プログラムをバリデーションを行う
        /// <para>有効な時間プログラムを取得（時間0の行を除く）して、行数が最大値以内か否かを確認する。</para>
        /// </summary>
        /// <param name="message">エラー理由を格納するのを返す</param>
        /// <param name="currentLine">バリデート結果に対する行数を返す</param>
        /// <returns>
        /// 有効な場合はtrue、それ以外はfalse
        /// </returns>
        internal bool ValidateFlowProgram(bool isFastMode, EnumPumpMode mode, out string message, out int currentLine, bool isAddNewRow = false)
        {
            //空の場合はエラー
            if (!CheckFirstRow())
            {
                message = string.Empty;
                currentLine = 1;
                return false;
            }

            List<TimeProgram> timeProgram = null;

            try
            {
                //有効な時間プログラムを抽出する
                timeProgram = GetTimeProgram();
            }
            catch (NullReferenceException)
            {
                message = "";
                currentLine = 0;
                return false;
            }

            message = string.Empty;
            // currentLine is the number of generated commands, not rows, and keeps this value on
            // the later failure paths too.
            currentLine = timeProgram.Count;

            //GE最大値を超えた場合エラーに
            int maxLimit = CalcurateLimitLine(isFastMode, mode);
            // Only non-null rows with Time above 0.005 count as gradient rows, so an initial row
            // at time 0 is excluded; isAddNewRow counts one row about to be added.
            int gradientLine = TimeProgramList.Count(m => m != null && 0.005 < m.Time);
            if (isAddNewRow)
            {
                gradientLine++;
            }
            // Example: TGE outside fast mode allows 400 / 5 = 80 gradient rows, so 81 fails here.
            if (maxLimit < gradientLine)
            {
                // string.Format with no arguments yields the resource text as it is.
                message = string.Format(Properties.Resources.Error_FlowProgramLine);
                return false;
            }

            //最大行数以内かを確認する
            int max = isFastMode ? MAX_LINE_LC_FAST : MAX_LINE;
            // Example outside fast mode: 300 commands plus TimeProgramLine 100 gives 400 and
            // passes, while 401 fails.
            if (timeProgram.Count + TimeProgramLine <= max)
            {
                message = string.Empty;
                return true;
            }

            message = string.Format(Properties.Resources.Error_FlowProgramLine);
            return false;
        }

        /// <summary>
        /// 限界行数を算出する
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private static int CalcurateLimitLine(bool isFastMode, EnumPumpMode mode)
        {
            int limitLine = isFastMode ? MAX_LINE_LC_FAST : MAX_LINE;

            // ISO and any mode not listed in the switch keep a divisor of 1, so the limit stays
            // the full maximum.
            int commandCount = COMMAND_COUNT_ISO;
            switch (mode)
            {
                case EnumPumpMode.ISO:
                    commandCount = COMMAND_COUNT_ISO;
                    break;
                case EnumPumpMode.BGE:
                    commandCount = isFastMode ? COMMAND_COUNT_BGE_FASTLC : COMMAND_COUNT_BGE;
                    break;
                case EnumPumpMode.TGE:
                    commandCount = isFastMode ? COMMAND_COUNT_TGE_FASTLC : COMMAND_COUNT_TGE;
                    break;
                case EnumPumpMode.LPGE:
                    commandCount = isFastMode ? COMMAND_COUNT_LPGE_FASTLC : COMMAND_COUNT_LPGE;
                    break;
            }

            // Integer division truncates: LPGE gives 400 / 7 = 57 outside fast mode, and 320 / 4 =
            // 80 in fast mode.
            limitLine /= commandCount;
            return limitLine;
        }

        /// <summary>
        /// 単独のADDコマンドで入力した行数をバリデーションを行う
        /// </summary>
        /// <param name="currentLine">バリデート結果に対する行数を返す</param>
        /// <param name="message">エラー理由を格納するのを返す</param>
        /// <returns>
        /// 有効な場合はtrue、それ以外はfalse
        /// </returns>
        internal bool ValidateLineCount(bool isFastMode, int currentLine, out string message)
        {
            message = string.Empty;
            //最大行数以内かを確認する
            int max = isFastMode ? MAX_LINE_LC_FAST : MAX_LINE;
            // currentLine is first checked on its own, then together with TimeProgramLine; either
            // being too large yields the same error message.
            if (max < currentLine)
            {
                message = string.Format(Properties.Resources.Error_FlowProgramLine);
                return false;
            }

            if (currentLine + this.TimeProgramLine <= max)
            {
                message = string.Empty;
                return true;
            }
            message = string.Format(Properties.Resources.Error_FlowProgramLine);
            return false;
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// アドバンスコマンドが扱う時間プログラムの空行判定を行う
        /// </summary>
        /// <returns></returns>
        private bool CheckFirstRow()
        {
            // Only the first row is tested for null; later null rows are skipped by GetTimeProgram
            // and the row count.
            if (this.TimeProgramList == null || this.TimeProgramList.Count == 0 ||
                TimeProgramList[0] == null)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 時間プログラムを変換するメソッド

        /// <summary>
        /// 有効な時間プログラムを抽出する
        /// </summary>
        /// <returns></returns>
        internal List<TimeProgram> GetTimeProgram()
        {
            List<TimeProgram> result = new List<TimeProgram>();

            // An empty list yields no commands.
            if (TimeProgramList.Count == 0)
            {
                return result;
            }

            // Row 0 is the reference for the equality scan and is read without a null check. If it
            // is null, the resulting NullReferenceException is what ValidateFlowProgram catches.
            // The initial time value is overwritten in the second loop.
            double time = TimeProgramList[0].Time;
            double f = TimeProgramList[0].Flow;
            double b = TimeProgramList[0].PercentB;
            double c = TimeProgramList[0].PercentC;
            double d = TimeProgramList[0].PercentD;

            int cb = TimeProgramList[0].CurveB;
            int cc = TimeProgramList[0].CurveC;
            int cd = TimeProgramList[0].CurveD;
            // Each flag stays true only if every non-null row matches row 0, meaning that
            // parameter never changes and needs no commands.
            bool isEqualFlow = true;
            bool isEqualPercentB = true;
            bool isEqualPercentC = true;
            bool isEqualPercentD = true;
            bool isEqualCurveB = true;
            bool isEqualCurveC = true;
            bool isEqualCurveD = true;

            foreach (FlowProgramData data in this.TimeProgramList)
            {
                if (data == null) { continue; }

                // Tolerances differ: flow must match within 0.00001, percentages within 0.1, and
                // curve values exactly.
                isEqualFlow &= Math.Abs(f - data.Flow) < 0.00001;
                isEqualPercentB &= Math.Abs(b - data.PercentB) < 0.1;
                isEqualPercentC &= Math.Abs(c - data.PercentC) < 0.1;
                isEqualPercentD &= Math.Abs(d - data.PercentD) < 0.1;
                isEqualCurveB &= (cb == data.CurveB);
                isEqualCurveC &= (cc == data.CurveC);
                isEqualCurveD &= (cd == data.CurveD);

            }
            foreach (FlowProgramData data in this.TimeProgramList)
            {
                if (data == null) { continue; }
                // Rows with Time exactly 0 produce nothing. Rows between 0 and 0.005 still produce
                // commands here, although ValidateFlowProgram does not count them as gradient
                // rows.
                time = data.Time;
                if (time == 0) { continue; }
                // Commands are added per row in the fixed order flow, B, C, D, then curves B to D.
                // Example: three non-zero rows in which only flow and %B vary give six commands.
                if (!isEqualFlow)
                {
                    TimeProgramFlow t = new TimeProgramFlow();
                    t.Time = time;
                    t.Flow = data.Flow;

                    result.Add(t);
                }
                if (!isEqualPercentB)
                {
                    TimeProgramPercentB t = new TimeProgramPercentB();
                    t.Time = time;
                    t.PercentB = data.PercentB;

                    result.Add(t);
                }
                if (!isEqualPercentC)
                {
                    TimeProgramPercentC t = new TimeProgramPercentC();
                    t.Time = time;
                    t.PercentC = data.PercentC;

                    result.Add(t);
                }
                if (!isEqualPercentD)
                {
                    TimeProgramPercentD t = new TimeProgramPercentD();
                    t.Time = time;
                    t.PercentD = data.PercentD;

                    result.Add(t);
                }
                // A curve command is emitted only when that curve varies across rows and this
                // row's value is non-zero.
                if (!isEqualCurveB && data.CurveB != 0)
                {
                    TimeProgramCurveB t = new TimeProgramCurveB();
                    t.Time = time;
                    t.CurveB = data.CurveB;

                    result.Add(t);
                }
                if (!isEqualCurveC && data.CurveC != 0)
                {
                    TimeProgramCurveC t = new TimeProgramCurveC();
                    t.Time = time;
                    t.CurveC = data.CurveC;

                    result.Add(t);
                }
                if (!isEqualCurveD && data.CurveD != 0)
                {
                    TimeProgramCurveD t = new TimeProgramCurveD();
                    t.Time = time;
                    t.CurveD = data.CurveD;

                    result.Add(t);
                }

            }

            return result;
        }
        #endregion
    }
}
