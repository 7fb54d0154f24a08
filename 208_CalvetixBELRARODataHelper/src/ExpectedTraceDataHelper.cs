/*
 * Turns a list of timed setpoint commands into an expected-trace polyline, returned as parallel
 * time and value lists. CreateExpectedTraceData chooses a builder by trace type. Pump B/C/D
 * concentration goes to CreatConcTraceData, which can sample exponential curves through
 * GetGradientCurve. Flow, oven temperature and detector wavelengths go to CreateLinearTraceData.
 * Both builders walk consecutive command pairs, let CreatePointsData emit each segment's points,
 * then append the last command as the closing point. Finally every time is multiplied by 60.
 */
namespace Calvetix.BELRARO.DataHelper
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
	using static Calvetix.BELRARO.DataHelper.DataFactory;
    using NLog;

    public class ExpectedTraceDataHelper
    {
        /// <summary>
        /// How a segment from one command to the next is drawn: Flat holds the start value until
        /// the next command time, Linear joins the two points directly, and PumpCurve samples the
        /// exponential shape from GetGradientCurve.
        /// </summary>
        public enum EnumInterpolationType {
            Flat,
            Linear,
            PumpCurve,
        }

        /// <summary>
        /// One setpoint: the time, the target value, and how to reach the next command. Curve is
        /// read only for PumpCurve segments.
        /// </summary>
        public class CommandData {
            public double Time {get; set;}
            public double Value {get; set;}
            public int Curve {get; set;}
            public ExpectedTraceDataHelper.EnumInterpolationType TraceType {get; set;}

            public CommandData() : this(0.0, 0.0, ExpectedTraceDataHelper.EnumInterpolationType.Linear, 0) {
            }

            public CommandData(double time, double value, ExpectedTraceDataHelper.EnumInterpolationType traceType, int curve = 0)
            {
                this.Time = time;
                this.Value = value;
                this.Curve = curve;
                this.TraceType = traceType;
            }
        }

        /// <summary>
        /// The smallest step CreateLinearData and CreatePointsData accept. A smaller non-null step
        /// yields null output.
        /// </summary>
        private static readonly double StepEpsilon = 0.01;

        /// <summary>
        /// Returns false with both lists null for Unknown, PumpConcA, unlisted types, and null or
        /// empty command lists. A single command gives one point and true.
        /// </summary>
        public static bool CreateExpectedTraceData(EnumExpectedTraceType traceType, List<CommandData> commandList, out List<double> time, out List<double> data) {
            time = null;
            data = null;

            bool retval = false;
            switch (traceType) {
                case EnumExpectedTraceType.Unknown:
                    retval = false;
                    break;

                case EnumExpectedTraceType.PumpConcA:
                    retval = false;
                    break;

                case EnumExpectedTraceType.PumpConcB:
                case EnumExpectedTraceType.PumpConcC:
                case EnumExpectedTraceType.PumpConcD:
                    retval = CreatConcTraceData(commandList, out time, out data);
                    break;

                case EnumExpectedTraceType.PumpFlow:
                    retval = CreateLinearTraceData(commandList, out time, out data);
                    break;

                case EnumExpectedTraceType.OvenTemperature:
                    retval = CreateLinearTraceData(commandList, out time, out data);
                    break;

                case EnumExpectedTraceType.FLD_Ch1ExWavelength:
                case EnumExpectedTraceType.FLD_Ch1EmWavelength:
                case EnumExpectedTraceType.FLD_Ch2ExWavelength:
                case EnumExpectedTraceType.FLD_Ch2EmWavelength:
                case EnumExpectedTraceType.FLD_Ch3ExWavelength:
                case EnumExpectedTraceType.FLD_Ch3EmWavelength:
                case EnumExpectedTraceType.FLD_Ch4ExWavelength:
                case EnumExpectedTraceType.FLD_Ch4EmWavelength:
                case EnumExpectedTraceType.UVD_Ch1Wavelength:
                case EnumExpectedTraceType.UVD_Ch2Wavelength:
                    retval = CreateLinearTraceData(commandList, out time, out data);
                    break;

                default:
                    retval = false;
                    break;
            }

            // Scales the result's time axis by 60, so a command at 1.5 ends up at 90. This matches
            // the curve branch, which treats command times as minutes.
            if (time != null)
            {
                for (int i = 0; i < time.Count; i++)
                {
                    time[i] = time[i] * 60.0;
                }
            }

            return retval;
        }

        /// <summary>
        /// Times must not decrease. A reversed pair still adds the start point through
        /// CreatePointsData, but a PumpCurve pair produces a negative count, which adds no curve
        /// points.
        /// </summary>
        private static bool CreatConcTraceData(List<CommandData> commandList, out List<double> time, out List<double> data) {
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
            // The loop stops one short of the end because each pass reads command i+1. The final
            // command is appended after the loop.
            for (int i = 0; i < commandList.Count - 1; i++)
            {
                switch (commandList[i].TraceType)
                {
                    case EnumInterpolationType.Flat:
                    case EnumInterpolationType.Linear:
                        bool isLinear = commandList[i].TraceType == EnumInterpolationType.Linear;

                        // コマンド間は線形補間を作る
                        CreatePointsData(commandList[i].Time, commandList[i].Value, commandList[i + 1].Time, commandList[i + 1].Value, null, out x, out y, isLinear);
                        break;

                    // Samples the curve every 0.01 from the segment start, stopping before the
                    // next command's time. Example: a 0.5 span gives 50 points, while a 2.0 span
                    // would give 200, so it is capped at 100 with the spacing widened to 0.02.
                    case EnumInterpolationType.PumpCurve:
                        // 0.01min で曲線点作る
                        x = new List<double>();
                        y = new List<double>();
                        double TimeSpan = commandList[i + 1].Time - commandList[i].Time;
                        double renge = 0.01;
                        int pointNums = (int)(TimeSpan / renge);
                        if (100 < pointNums)
                        {
                            pointNums = 100;
                            renge = TimeSpan / pointNums;
                        }

                        double localTime = 0.0;
                        double localValue = 0.0;
                        for (int j = 0; j < pointNums; j++)
                        {
                            localValue = GetGradientCurve(
                                localTime,
                                commandList[i].Curve,
                                commandList[i].Time, commandList[i].Value,
                                commandList[i + 1].Time, commandList[i + 1].Value);

                            x.Add(localTime + commandList[i].Time);
                            y.Add(localValue);

                            localTime += renge;
                        }

                        break;
                }

                // The lists from this pass are appended in order, so the output stays in ascending
                // time order when the commands are.
                time.AddRange(x);
                data.AddRange(y);
            }

            // Closes the trace at the last command, because no segment emits its own end point.
            time.Add(commandList[commandList.Count - 1].Time);
            data.Add(commandList[commandList.Count - 1].Value);
            return true;
        }

        /// <summary>
        /// Handles every interpolation type as a step or a line. PumpCurve segments count as
        /// non-linear here, so they are drawn as steps and their curve setting is ignored.
        /// </summary>
        private static bool CreateLinearTraceData(List<CommandData> commandList, out List<double> time, out List<double> data) {
            time = null;
            data = null;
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
                // 線形補間を作る
                isLinear = commandList[i].TraceType == EnumInterpolationType.Linear;
                CreatePointsData(commandList[i].Time, commandList[i].Value, commandList[i + 1].Time, commandList[i + 1].Value, null, out x, out y, isLinear);
                time.AddRange(x);
                data.AddRange(y);
            }

            time.Add(commandList[commandList.Count - 1].Time);
            data.Add(commandList[commandList.Count - 1].Value);
            return true;
        }

        /// <summary>
        /// Validates the input first and leaves x and y null on any failure. The checks are: null
        /// lists, a step below StepEpsilon, unequal lengths, an empty list, or a time list that
        /// decreases. It then joins the per-segment samples and appends the last input point.
        /// </summary>
        private static void CreateLinearData(List<double> pointX, List<double> pointY, double? step, out List<double> x, out List<double> y, bool isLinear = false) {
            x = null;
            y = null;
            if (pointX == null || pointY == null || (step != null && step < StepEpsilon) || pointX.Count != pointY.Count || pointX.Count == 0 || !IsSortedData(pointX))
            {
                return;
            }

            x = new List<double>();
            y = new List<double>();
            for (int i = 0; i < pointX.Count - 1; i++)
            {
                List<double> localX;
                List<double> localY;

                // 線形補間を作る
                CreatePointsData(pointX[i], pointY[i], pointX[i + 1], pointY[i + 1], step, out localX, out localY, isLinear);

                if (localX != null)
                {
                    x.AddRange(localX);
                }

                if (localY != null)
                {
                    y.AddRange(localY);
                }
            }

            x.Add(pointX.Last());
            y.Add(pointY.Last());
        }

        /// <summary>
        /// Without a step it emits the start point, plus a corner at (x2, y1) for a non-linear
        /// change, so the drawing stays flat and then jumps at x2. With a step, isLinear is ignored
        /// and the segment is sampled along a straight line.
        /// </summary>
        private static void CreatePointsData(double x1, double y1, double x2, double y2, double? step, out List<double> x, out List<double> y, bool isLinear) {
            x = null;
            y = null;
            if (step == null)
            {
                x = new List<double>();
                y = new List<double>();
                x.Add(x1);
                y.Add(y1);
                // Example: Flat from (0, 5) to (2, 8) gives (0, 5) and (2, 5). The next segment's
                // start, or the closing point, then supplies (2, 8).
                if (!isLinear && y1 != y2)
                {
                    // 継ぎ足す場合はそこで値が変化するということなので、値はy1
                    x.Add(x2);
                    y.Add(y1);
                }
            }
            else
            {
                if (step < StepEpsilon)
                {
                    return;
                }

                // A zero-width segment keeps only its start point when the value jumps, and
                // produces nothing when the value is equal.
                if (x1 == x2)
                {
                    // 点ないので、無視
                    if (y1 == y2)
                    {
                        return;
                    }

                    // 始点のみ
                    x = new List<double>();
                    y = new List<double>();
                    x.Add(x1);
                    y.Add(y1);

                    return;
                }

                // Emits (int)(width / step) samples starting at x1 and excludes x2. Example: 0 to
                // 1 with a step of 0.25 and values 0 to 10 gives times 0, 0.25, 0.5, 0.75 with
                // values 0, 2.5, 5, 7.5. If x2 is below x1 the lists stay empty.
                x = new List<double>();
                y = new List<double>();

                // 傾き
                double gradient = (y2 - y1) / (x2 - x1);

                // データサイズ
                int pointNum = (int)((x2 - x1) / (double)step);

                double localStep = 0.0;
                for (int i = 0; i < pointNum; i++)
                {
                    localStep = i * step.Value;

                    // 保存
                    x.Add(x1 + localStep);
                    y.Add(y1 + gradient * localStep);
                }
            }
        }

        /// <summary>
        /// Returns true for a non-decreasing list, so repeated times are accepted. An empty list
        /// returns false.
        /// </summary>
        private static bool IsSortedData(List<double> x) {
            //// 昇順か判定
            bool result = false;
            double prev = double.MinValue;
            foreach (double val in x) {
                if (prev <= val)
                {
                    result = true;
                    prev = val;
                }
                else
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// The time argument is measured from startTime, not absolute. The result runs from
        /// startConc at 0 to endConc when time equals the segment length. If endTime equals
        /// startTime, the division is by zero and gives an infinite or NaN value rather than an
        /// exception.
        /// </summary>
        public static double GetGradientCurve(
            double time,
            int curveSetting,
            double startTime,
            double startConc,
            double endTime,
            double endConc)
        {
            double retVal = 0;
            double value = 0;
            double elapsedMinPoint = endTime - startTime;
            // With a curve setting of 0 the fraction is linear. Otherwise it is (e^(c·t/T) −
            // 1)/(e^c − 1). For c = 2 at half the span this is 1.718/6.389 ≈ 0.269, so a move from
            // 10 to 50 reads about 20.8 there. Positive c starts slowly and negative c starts
            // fast.
            if (curveSetting == 0)
            {
                value = time / elapsedMinPoint;
            }
            else
            {
                value =
                (Math.Exp(((double)curveSetting * time) / elapsedMinPoint) - 1) / (Math.Exp(curveSetting) - 1);
            }

            retVal = startConc + ((endConc - startConc) * value);
            return retVal;
        }
    }
}
