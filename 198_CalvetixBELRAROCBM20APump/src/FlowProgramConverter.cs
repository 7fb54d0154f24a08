using System;
using System.Collections.Generic;
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// Converts between the simple gradient settings (start and end concentrations; T1 initial
    /// hold, T2 gradient, T3 final hold, T4 re-equilibration, all durations in minutes) and the
    /// flow time program with its stop time:
    ///   0: start, T1: start (only when T1 &gt; 0), T1+T2: end, T1+T2+T3: end (only when T3 &gt; 0),
    ///   T1+T2+T3+0.01: start; stop time T1+T2+T3+T4.
    /// </summary>
    public class FlowProgramConverter
    {
        /// <summary>Time between the final hold and the return to the start concentrations.</summary>
        private const double RETURN_STEP = 0.01;

        public class SimpleSetting
        {
            public double StartConcB { get; set; }
            public double StartConcC { get; set; }
            public double StartConcD { get; set; }
            public double EndConcB { get; set; }
            public double EndConcC { get; set; }
            public double EndConcD { get; set; }
            public double T1 { get; set; }
            public double T2 { get; set; }
            public double T3 { get; set; }
            public double T4 { get; set; }

            internal SimpleSetting Copy()
            {
                return (SimpleSetting)this.MemberwiseClone();
            }
        }

        public FlowProgramConverter()
        {
            DefaultSimpleData = new SimpleSetting();
            FlowProgramList = new List<FlowProgramData>();
        }

        /// <summary>Values SimpleData takes when a time program cannot be read as simple settings.</summary>
        public SimpleSetting DefaultSimpleData { get; private set; }

        /// <summary>Settings read by SetFlowProgram or given to SetSimpleData.</summary>
        public SimpleSetting SimpleData { get; private set; }

        /// <summary>Time program made by SetSimpleData (or given to SetFlowProgram).</summary>
        public List<FlowProgramData> FlowProgramList { get; private set; }

        public double StopTime { get; private set; }

        public static bool DoubleEqual(double a, double b, double epsilon)
        {
            return Math.Abs(a - b) < epsilon;
        }

        /// <summary>
        /// Builds the time program at a constant flow; false (nothing changed) when a duration is
        /// negative, T2 is zero or the stop time exceeds FlowProgramData.MaxStopTime.
        /// </summary>
        public bool SetSimpleData(double flow, SimpleSetting setting)
        {
            if (setting == null || setting.T1 < 0 || setting.T2 <= 0 || setting.T3 < 0 || setting.T4 <= 0)
            {
                return false;
            }
            double stopTime = setting.T1 + setting.T2 + setting.T3 + setting.T4;
            if (stopTime > FlowProgramData.MaxStopTime)
            {
                return false;
            }
            List<FlowProgramData> list = new List<FlowProgramData>();
            Func<double, bool, FlowProgramData> row = (t, end) => new FlowProgramData(t, flow,
                end ? setting.EndConcB : setting.StartConcB, end ? setting.EndConcC : setting.StartConcC, end ? setting.EndConcD : setting.StartConcD,
                FlowProgramData.InitCurve, FlowProgramData.InitCurve, FlowProgramData.InitCurve);
            list.Add(row(0.0, false));
            if (setting.T1 > 0)
            {
                list.Add(row(setting.T1, false));
            }
            list.Add(row(setting.T1 + setting.T2, true));
            if (setting.T3 > 0)
            {
                list.Add(row(setting.T1 + setting.T2 + setting.T3, true));
            }
            list.Add(row(setting.T1 + setting.T2 + setting.T3 + RETURN_STEP, false));
            FlowProgramList = list;
            StopTime = stopTime;
            SimpleData = setting.Copy();
            return true;
        }

        /// <summary>
        /// Reads a time program (sorted by time) as simple settings. False when it has another
        /// shape or changes the flow; SimpleData then holds a copy of DefaultSimpleData.
        /// </summary>
        public bool SetFlowProgram(double stopTime, List<FlowProgramData> program)
        {
            SimpleData = DefaultSimpleData.Copy();
            FlowProgramList = program ?? new List<FlowProgramData>();
            StopTime = stopTime;
            if (program == null || program.Count < 2 || !DoubleEqual(program[0].Time, 0.0, 0.001))
            {
                return false;
            }
            Func<FlowProgramData, FlowProgramData, bool> sameConc = (a, b) => DoubleEqual(a.PercentB, b.PercentB, 0.01)
                && DoubleEqual(a.PercentC, b.PercentC, 0.01) && DoubleEqual(a.PercentD, b.PercentD, 0.01);
            if (program.Exists(p => !DoubleEqual(p.Flow, program[0].Flow, 0.0001)))
            {
                return false;
            }
            FlowProgramData start = program[0];
            int i = 1;
            double t1 = 0.0;
            if (sameConc(program[i], start))
            {
                t1 = program[i].Time;
                i++;
            }
            if (i >= program.Count)
            {
                return false;
            }
            FlowProgramData end = program[i];
            double t2 = end.Time - t1;
            i++;
            double t3 = 0.0;
            if (i < program.Count && sameConc(program[i], end))
            {
                t3 = program[i].Time - t1 - t2;
                i++;
            }
            if (i < program.Count && sameConc(program[i], start) && DoubleEqual(program[i].Time, t1 + t2 + t3 + RETURN_STEP, 0.001))
            {
                i++;
            }
            double t4 = stopTime - (t1 + t2 + t3);
            if (i != program.Count || t2 <= 0 || t4 <= 0)
            {
                return false;
            }
            SimpleData = new SimpleSetting
            {
                StartConcB = start.PercentB, StartConcC = start.PercentC, StartConcD = start.PercentD,
                EndConcB = end.PercentB, EndConcC = end.PercentC, EndConcD = end.PercentD,
                T1 = t1, T2 = t2, T3 = t3, T4 = t4
            };
            return true;
        }
    }
}
