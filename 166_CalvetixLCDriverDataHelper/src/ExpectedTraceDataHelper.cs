/*
 * Turns a list of timed setpoint commands into point lists for drawing an expected trace, such as
 * a pump concentration, flow rate, oven temperature or detector wavelength over a run.
 * CreateExpectedTraceData chooses a builder by trace type: concentration channels B to D go to
 * CreatConcTraceData, which can sample a pump curve through GetGradientCurve, and flow, oven and
 * wavelength traces go to CreateLinearTraceData. Both builders walk consecutive command pairs and
 * let CreatePointsData emit each segment's start point plus a corner for flat segments, then
 * append the last command as the final point. Command times are treated as minutes and converted
 * to seconds only after a builder returns. No instance state is kept; the static methods share
 * only the StepEpsilon threshold.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// エクスペクテッドトレースの点データを作成クラスです。
    /// </summary>
    public class ExpectedTraceDataHelper
    {
        #region コマンドデータクラス
        /// <summary>
        /// コマンドデータクラスです。
        /// </summary>
        public class CommandData
        {
            /// <summary>
            /// 指定時間を取得/設定します。
            /// </summary>
            public double Time { get; set; }
            /// <summary>
            /// 指定濃度を取得/設定します。
            /// </summary>
            public double Value { get; set; }
            /// <summary>
            /// ポンプカーブ情報を取得/設定します。
            /// </summary>
            public int Curve { get; set; }
            /// <summary>
            /// トレースタイプを取得/設定します。
            /// </summary>
            public EnumInterpolationType TraceType { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CommandData() : this(0, 0, EnumInterpolationType.Linear) { }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="time">指定時間を保持します。</param>
            /// <param name="value">指定値を保持します</param>
            /// <param name="traceType">指令種別を保持します。</param>
            public CommandData(double time, double value, EnumInterpolationType traceType,int curve = 0)
            {
                // Curve is the optional last argument, so the three-argument call in the
                // parameterless constructor leaves it at 0, which GetGradientCurve treats as a
                // straight line.
                this.Time = time;
                this.Value = value;
                this.Curve = curve;
                this.TraceType = traceType;
            }

        }
        #endregion

        #region パブリックメンバー

        /// <summary>
        /// エクスペクテッドトレース修正入力の補間方法を定義します。
        /// </summary>
        public enum EnumInterpolationType
        {
            /// <summary>
            /// 次の点まで値を保持する矩形で補間します。
            /// </summary>
            Flat = 0,
            /// <summary>
            /// 次の点まで直線で補間します。
            /// </summary>
            Linear = 1,
            /// <summary>
            /// ポンプのカーブ設定に従って曲線で補間します。
            /// </summary>
            PumpCurve = 2
        };

        /// <summary>
        /// エクスペクテッドトレースデータを作成します。
        /// </summary>
        /// <param name="traceType">トレースタイプです。</param>
        /// <param name="commandList">コマンドデータです。</param>
        /// <param name="time">時間データです。</param>
        /// <param name="data">点データです。</param>
        /// <returns>正常：真　　異常：偽</returns>
        public static bool CreateExpectedTraceData(DataFactory.EnumExpectedTraceType traceType,
                                                   List<CommandData> commandList, 
                                                   out List<double> time, 
                                                   out List<double> data)
        {
            // Both outputs start as null, so the rejected-type branches return false with no
            // lists.
            time = null;
            data = null;

            bool retValue = false;

            switch (traceType)
            {
                // Unknown and PumpConcA are rejected exactly like unlisted types.
                case DataFactory.EnumExpectedTraceType.Unknown:
                    retValue = false;       // タイプエラー
                    break;
                case DataFactory.EnumExpectedTraceType.PumpConcA:
                    retValue = false;       // タイプエラー
                    break;
                // Only the B, C and D concentration channels get the builder that can sample pump
                // curves.
                case DataFactory.EnumExpectedTraceType.PumpConcB:
                case DataFactory.EnumExpectedTraceType.PumpConcC:
                case DataFactory.EnumExpectedTraceType.PumpConcD:
                    retValue = CreatConcTraceData(commandList, out time, out data);
                    break;

                // In the linear builder, any segment not marked Linear becomes a flat step, and
                // PumpCurve segments are not sampled.
                case DataFactory.EnumExpectedTraceType.PumpFlow:
                    retValue = CreateLinearTraceData(commandList, out time, out data);
                    break;
                // 2020/12/10 QC-118134_GLPカラムオーブン仕様対応 CT40も同様に、ステップ温度グラフ数値を反映したカーブで反映していく。
                case DataFactory.EnumExpectedTraceType.OvenTemperature:
                    retValue = CreateLinearTraceData(commandList, out time, out data);
                    break;
                // All FLD excitation and emission channels and both UVD wavelength channels share
                // the linear builder, like flow and oven temperature.
                case DataFactory.EnumExpectedTraceType.FLD_Ch1ExWavelength:
                case DataFactory.EnumExpectedTraceType.FLD_Ch1EmWavelength:
                case DataFactory.EnumExpectedTraceType.FLD_Ch2ExWavelength:
                case DataFactory.EnumExpectedTraceType.FLD_Ch2EmWavelength:
                case DataFactory.EnumExpectedTraceType.FLD_Ch3ExWavelength:
                case DataFactory.EnumExpectedTraceType.FLD_Ch3EmWavelength:
                case DataFactory.EnumExpectedTraceType.FLD_Ch4ExWavelength:
                case DataFactory.EnumExpectedTraceType.FLD_Ch4EmWavelength:
                case DataFactory.EnumExpectedTraceType.UVD_Ch1Wavelength:
                case DataFactory.EnumExpectedTraceType.UVD_Ch2Wavelength:
                    retValue = CreateLinearTraceData(commandList, out time, out data);
                    break;
                default:
                    retValue = false;
                    break;
            }

            // time stays null when the type was rejected or the command list was null or empty, so
            // conversion runs only on lists a builder produced.
            if (time != null)
            {
                // 時間を、分から秒へ変換
                for (int i = 0; i < time.Count; i++)
                {
                    // This scales minutes to seconds in place; 1.5 becomes 90. The data values are
                    // not scaled.
                    time[i] = time[i] * 60;
                }
            }

            return retValue;
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// ポンプ濃度エクスペクテッドトレースの点データを作成します。
        /// </summary>
        /// <param name="commandList">指定データです。</param>
        /// <param name="time">時間データです。</param>
        /// <param name="data">点データです。</param>
        /// <returns>正常：真　　異常：偽</returns>
        private static bool CreatConcTraceData(List<CommandData> commandList, out List<double> time, out List<double> data)
        {
            // Null or empty input returns false with both outputs null. A single command skips the
            // loop and yields one point.
            time = null;
            data = null;

            if (commandList == null || commandList.Count == 0)
            {
                return false;
            }

            List<double> x = null;
            List<double> y = null;

            time = new List<double>();
            data = new List<double>();


            // Each pass handles the segment from command i to command i+1, using command i's
            // interpolation type and curve. A segment never emits its own end point; the next
            // segment's start or the final append supplies it.
            for (int i = 0; i < commandList.Count - 1; i++)
            {
                EnumInterpolationType type = commandList[i].TraceType;
                switch (type)
                {
                    case EnumInterpolationType.Linear:
                    case EnumInterpolationType.Flat:
                        {
                            // With a null step, CreatePointsData emits only the start point for
                            // Linear. For Flat with a value change it adds a second point at the
                            // next time holding the old value, so the drawing steps vertically
                            // there.
                            bool isLinear = commandList[i].TraceType == EnumInterpolationType.Linear? true : false;
                            CreatePointsData(
                                    commandList[i].Time,
                                    commandList[i].Value,
                                    commandList[i + 1].Time,
                                    commandList[i + 1].Value,
                                    null, out x, out y, isLinear);
                        }
                        break;

                    case EnumInterpolationType.PumpCurve:
                        {
                            x = new List<double>();
                            y = new List<double>();
                            // The width is the segment duration in minutes; a width that is zero,
                            // negative or below the 0.01 step gives a count of 0 and no samples
                            // for the segment.
                            double width = commandList[i + 1].Time - commandList[i].Time;
                            double step = 0.01; // [分]

                            int value = (int)(width / step);
                            // This caps a segment at 50 samples by widening the step. A 1-minute
                            // segment would give about 100 samples at 0.01, so it becomes 50
                            // samples 0.02 apart.
                            if (50 < value)
                            {
                                value = 50;
                                step = width / value;
                            }

                            double elapsed = 0;
                            double conc = 0;
                            // Sampling starts at elapsed 0, which gives the start concentration,
                            // and stops one step short of the next command's time.
                            for (int j = 0; j < value; j++)
                            {
                                // GetGradientCurve receives the elapsed time within the segment,
                                // not absolute time; the start and end times serve only to compute
                                // the duration.
                                conc = GetGradientCurve(
                                                elapsed,
                                                commandList[i].Curve,
                                                commandList[i].Time,
                                                commandList[i].Value,
                                                commandList[i + 1].Time,
                                                commandList[i + 1].Value);
                                // Adding the segment start turns elapsed time back into absolute
                                // minutes for the stored x.
                                x.Add(elapsed + commandList[i].Time);
                                y.Add(conc);
                                elapsed += step;
                            }
                        }
                        break;
                    default:
                        break;
                }


                // x and y are rebuilt on every handled pass, so each segment's points are appended
                // once, in command order.
                time.AddRange(x);
                data.AddRange(y);
            }

            // The last command's time and value close the trace, because no segment emits its own
            // end point.
            time.Add(commandList[commandList.Count - 1].Time);
            data.Add(commandList[commandList.Count - 1].Value);

            return true;
        }

        /// <summary>
        /// リニアトレースの点データを作成します。
        /// </summary>
        /// <param name="commandList">指定データです。</param>
        /// <param name="time">時間データです。</param>
        /// <param name="data">点データです。</param>
        /// <returns>正常：真　　異常：偽</returns>
        private static bool CreateLinearTraceData(List<CommandData> commandList, out List<double> time, out List<double> data)
        {
            time = null;
            data = null;

            // Null or empty input is handled as in CreatConcTraceData: false with null outputs.
            if (commandList == null || commandList.Count == 0)
            {
                return false;
            }

            bool isLinear = false;
            List<double> x = null;
            List<double> y = null;

            time = new List<double>();
            data = new List<double>();


            for (int i = 0; i < commandList.Count - 1; i++)
            {
                // Only Linear counts as linear, so Flat and PumpCurve segments both come out as
                // flat steps here.
                isLinear = commandList[i].TraceType == EnumInterpolationType.Linear? true : false;
                CreatePointsData(
                        commandList[i].Time, 
                        commandList[i].Value,
                        commandList[i + 1].Time,
                        commandList[i + 1].Value,
                        null, out x, out y, isLinear);
                time.AddRange(x);
                data.AddRange(y);
            }

            // As in the concentration builder, the last command supplies the closing point.
            time.Add(commandList[commandList.Count - 1].Time);
            data.Add(commandList[commandList.Count - 1].Value);

            return true;
        }

        /// <summary>
        /// 2点間より投影直線上の補完値と補完した値を作成します。
        /// </summary>
        /// <param name="pointX">x軸点のリストです。</param>
        /// <param name="pointY">y軸点のリストです。</param>
        /// <param name="step">step値を定義します。</param>
        /// <param name="x">生成されたx軸点リストを取得します。</param>
        /// <param name="y">生成されたy軸点リストを取得します。</param>
        /// <param name="isLinear">線形グラフ有無（true:線形グラフ作成, falce:矩形グラフ作成）</param>
        private static void CreateLinearData(
            List<double> pointX, List<double> pointY, double? step,
            out List<double> x, out List<double> y, bool isLinear = false)
        {
            x = null;
            y = null;

            // The outputs stay null when either list is null, the counts differ, the list is
            // empty, any x value decreases, or step is below StepEpsilon. A null step passes this
            // check because a lifted comparison with null is false.
            if (pointX == null || pointY == null
                || step < StepEpsilon
                || pointX.Count != pointY.Count || pointX.Count == 0 || !IsSortedData(pointX))
            {
                return;
            }

            x = new List<double>();
            y = new List<double>();

            for (int i = 0; i < pointX.Count - 1; i++)
            {
                List<double> xList, yList;

                // A step is passed here, so each gap is resampled along a straight line rather
                // than reduced to corner points.
                CreatePointsData(pointX[i], pointY[i], pointX[i + 1], pointY[i + 1], step, out xList, out yList, isLinear);

                // A segment can return null lists (step too small, or two identical points), so
                // nulls are skipped instead of appended.
                if (xList != null)
                {
                    x.AddRange(xList);
                }
                if (yList != null)
                {
                    y.AddRange(yList);
                }
            }

            // The last input point is appended because segments exclude their end point.
            x.Add(pointX.Last());
            y.Add(pointY.Last());
        }


        /// <summary>
        /// 2点間より投影直線上の補完値と補完した値を作成します。
        /// </summary>
        /// <param name="x1">1点目のx軸点です。</param>
        /// <param name="y1">1点目のy軸点です。</param>
        /// <param name="x2">2点目のx軸点です。</param>
        /// <param name="y2">2点目のy軸点です。</param>
        /// <param name="step">step値を定義します。</param>
        /// <param name="x">生成されたx軸点リストを取得します。</param>
        /// <param name="y">生成されたy軸点リストを取得します。</param>
        /// <param name="isLinear">線形グラフ有無（true:線形グラフ作成, falce:矩形グラフ作成）</param>
        private static void CreatePointsData(
            double x1, double y1, double x2, double y2, double? step,
            out List<double> x, out List<double> y, bool isLinear)
        {
            x = null;
            y = null;

            if (step == null)
            {
                x = new List<double>();
                y = new List<double>();
                x.Add(x1);
                y.Add(y1);

                // The corner is added only when the value changes; equal values give a single
                // point whether or not the segment is linear.
                if (!isLinear && y1 != y2)
                {
                    x.Add(x2);
                    y.Add(y1);
                }
                return;
            }

            // From here on a step is given and isLinear is ignored: points always follow the
            // straight line.
            if (step < StepEpsilon)
            {
                return;
            }

            // For a zero-width segment, identical points give null lists and different values give
            // only the start point. Returning here avoids a division by zero in the slope.
            if (x1 == x2)
            {
                if (y1 == y2)
                {
                    return;
                }
                else
                {
                    x = new List<double>();
                    y = new List<double>();
                    x.Add(x1);
                    y.Add(y1);
                }

                return;
            }

            x = new List<double>();
            y = new List<double>();

            double slope = (y2 - y1) / (x2 - x1);
            double length = x2 - x1;
            // The count truncates length/step and excludes the end point. From (0,0) to (1,2) with
            // step 0.25 this gives (0,0), (0.25,0.5), (0.5,1) and (0.75,1.5). A decreasing x gives
            // a count below 1 and empty lists.
            int value = (int)(length / (double)step);
            double distance = 0;
            for (int i = 0; i < value; i++)
            {
                // Each x is computed as i times step rather than by repeated addition, so rounding
                // error does not build up along the segment.
                distance = i * (double)step;
                x.Add(x1 + distance);
                y.Add(y1 + slope * distance);
            }
        }


        /// <summary>
        /// リストがソートされているかどうかを調べます。
        /// </summary>
        /// <param name="x">調べるリストです。</param>
        /// <returns>調べた結果</returns>
        private static bool IsSortedData(List<double> x)
        {
            // The flag is set only inside the loop, so an empty list returns false.
            bool retVal = false;
            double prev = double.MinValue;

            foreach (double value in x)
            {
                // Equal neighbours pass, so the check accepts non-decreasing lists. Starting prev
                // at double.MinValue lets any first value pass unless it is NaN, which fails every
                // comparison and returns false.
                if (prev <= value)
                {
                    retVal = true;
                    prev = value;
                }
                else
                {
                    retVal = false;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// カーブ補正値を演算します。
        /// </summary>
        /// <param name="time">現時点時刻を指定します。</param>
        /// <param name="curveSetting">カーブ補正設定を指定します。</param>
        /// <param name="startTime">開始時刻を指定します。</param>
        /// <param name="startConc">開始濃度を指定します。</param>
        /// <param name="endTime">終了時刻を指定します。</param>
        /// <param name="endConc">終了濃度を指定します。</param>
        /// <returns>補正計算結果</returns>
        public static double GetGradientCurve(double time, int curveSetting, double startTime, double startConc, double endTime, double endConc)
        {
            double delta = 0;
            // x is the segment duration. A zero duration would divide by zero, but
            // CreatConcTraceData never calls this for one because such a segment produces no
            // samples.
            double x = endTime - startTime;
            // A setting of 0 is linear: halfway through a segment from 10 to 50, delta is 0.5 and
            // the result is 30.
            if (curveSetting == 0)
            {
                delta = time / x;
            }
            else
            {
                // Other settings use a normalised exponential that is 0 at the start and 1 at the
                // end. Positive settings rise slowly at first and negative ones quickly; setting 1
                // at halfway gives about 0.378, so a segment from 10 to 50 gives about 25.1.
                delta = (Math.Exp(curveSetting * time / x) - 1) / (Math.Exp((double)curveSetting) - 1);
            }

            // delta scales the span from start to end concentration; a falling segment simply has
            // a negative span.
            return startConc + (endConc - startConc) * delta;
        }
        #endregion プライベートメソッド

        #region プライベートメンバー
        /// <summary>
        /// This is the smallest step the resampling paths accept, in the same units as the x
        /// values; it matches the 0.01 default of the pump-curve branch but is a separate value.
        /// </summary>
        private static readonly double StepEpsilon = 0.01;
        #endregion プライベートメンバー
    }
}
