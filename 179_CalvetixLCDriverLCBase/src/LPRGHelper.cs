/*
 * Turns a list of time program entries into an LPRG, with one LprgStep per entry in list order.
 * Each step carries the entry time converted by MIN2CMIN, the command code and a numeric value.
 * Codes 197 to 200 and 86 hold valve settings given as strings, which ValveValue.Parse reads under
 * a per-valve FCV type. Every other code takes its single-precision value directly. The public
 * builders differ only in which FCV types they pass, and one overload appends a stop step.
 */
using System;
using System.Collections.Generic;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// Provides features by using LC-PRG.
    /// </summary>
    public class LPRGHelper
    {
        /// <summary>
        /// Valve steps are converted with FcvType0 for every valve type; steps are kept in list
        /// order.
        /// </summary>
        public static LPRG CreateProgram(List<TimeProgramData> timeProgram)
        {
            LPRG lprg = new LPRG();

            EnumFcvType type = EnumFcvType.FcvType0;
            foreach (var program in timeProgram)
            {
                var step = CreateProgramStep(program, type, type, type, type, type);
                if (step != null)
                {
                    lprg.AddStep(step);
                }
            }

            return lprg;
        }

        /// <summary>
        /// The stop step goes after all program steps with value 0. stopTime is used as given,
        /// without the MIN2CMIN conversion applied to program times.
        /// </summary>
        public static LPRG CreateProgram(List<TimeProgramData> timeProgram, int stopTime)
        {
            LPRG lprg = CreateProgram(timeProgram);
            lprg.AddStep(new LprgStep((UInt32)stopTime, LPRG.StopCode, 0));
            return lprg;
        }

        /// <summary>
        /// Pump valve codes 197 to 200 use the four given types, and code 86 uses FcvType0.
        /// </summary>
        public static LPRG CreatePumpProgram(List<TimeProgramData> timeProgram, EnumFcvType pumpA_FCVType, EnumFcvType pumpB_FCVType, EnumFcvType pumpC_FCVType, EnumFcvType pumpD_FCVType)
        {
            LPRG lprg = new LPRG();

            EnumFcvType type = EnumFcvType.FcvType0;
            foreach (var program in timeProgram)
            {
                var step = CreateProgramStep(program, pumpA_FCVType, pumpB_FCVType, pumpC_FCVType, pumpD_FCVType, type);
                if (step != null)
                {
                    lprg.AddStep(step);
                }
            }

            return lprg;
        }

        /// <summary>
        /// Only code 86 uses the given valve type; pump valve codes use FcvType0.
        /// </summary>
        public static LPRG CreateSubconAProgram(List<TimeProgramData> timeProgram, EnumFcvType subconA_FCVType)
        {
            LPRG lprg = new LPRG();

            EnumFcvType type = EnumFcvType.FcvType0;
            foreach (var program in timeProgram)
            {
                var step = CreateProgramStep(program, type, type, type, type, subconA_FCVType);
                if (step != null)
                {
                    lprg.AddStep(step);
                }
            }

            return lprg;
        }

        /// <summary>
        /// Passes all five valve types through unchanged.
        /// </summary>
        private static LPRG CreateProgram(List<TimeProgramData> timeProgram, EnumFcvType pumpA_FCVType, EnumFcvType pumpB_FCVType, EnumFcvType pumpC_FCVType, EnumFcvType pumpD_FCVType, EnumFcvType subconA_FCVType)
        {
            LPRG lprg = new LPRG();

            foreach (var program in timeProgram)
            {
                var step = CreateProgramStep(program, pumpA_FCVType, pumpB_FCVType, pumpC_FCVType, pumpD_FCVType, subconA_FCVType);
                if (step != null)
                {
                    lprg.AddStep(step);
                }
            }

            return lprg;
        }

        private static LprgStep CreateProgramStep(TimeProgramData data, EnumFcvType pumpA_FCVType, EnumFcvType pumpB_FCVType, EnumFcvType pumpC_FCVType, EnumFcvType pumpD_FCVType, EnumFcvType subconA_FCVType)
        {
            // The program time in minutes becomes the step's unsigned time via MIN2CMIN.
            uint time = (uint)UnitConverter.MIN2CMIN(data.Time);
            byte code = data.Command.GetCode();
            float value = 0;

            // Each valve code takes its type from its own parameter: 197 pump A, 198 pump B, 199
            // pump C, 200 pump D, and 86 subconA. The string value is parsed under that type into
            // the float step value.
            switch (code)
            {
                case 197:
                    value = ValveValue.Parse((int)pumpA_FCVType, data.Command.GetValue() as string);
                    break;
                case 198:
                    value = ValveValue.Parse((int)pumpB_FCVType, data.Command.GetValue() as string);
                    break;
                case 199:
                    value = ValveValue.Parse((int)pumpC_FCVType, data.Command.GetValue() as string);
                    break;
                case 200:
                    value = ValveValue.Parse((int)pumpD_FCVType, data.Command.GetValue() as string);
                    break;
                case 86:
                    value = ValveValue.Parse((int)subconA_FCVType, data.Command.GetValue() as string);
                    break;
                default:
                    // Non-valve codes take the command's numeric value as a float.
                    value = data.Command.GetSingle();
                    break;
            }

            return new LprgStep(time, code, value);
        }
    }
}
