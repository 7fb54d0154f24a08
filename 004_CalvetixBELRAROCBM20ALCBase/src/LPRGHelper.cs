/*
 * Converts a list of time-program rows into an LPRG program. Each row passes through
 * CreateProgramStep, which produces one LprgStep of time, code and value, and the steps are added
 * in list order. The rows whose codes carry the existing PumpA to PumpD and external-valve labels
 * have their text value parsed with a valve type. The public entry points differ only in which
 * valve types they pass, and the stopTime overload also appends a stop step.
 */
using System.Collections.Generic;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// LPRGHelper
    /// </summary>
    public class LPRGHelper
    {
        #region 内部コードを作る系のメソッドたち

        public static LPRG CreateProgram(List<TimeProgramData> timeProgram)
        {
            LPRG program = new LPRG();

            // FcvType0 for every valve type, so valve commands are parsed with no channel mapping.
            var fcv = CommonData.EnumFlowChannelValveType.FcvType0;

            // Rows keep their list order; an empty list gives a program with no steps.
            foreach (TimeProgramData data in timeProgram)
            {
                LprgStep step = CreateProgramStep(data, fcv, fcv, fcv, fcv, fcv);
                if (step != null) program.AddStep(step);
            }

            return program;
        }

        // STROBE code を挿入するために作りなおした。
        public static LPRG CreateProgram(List<TimeProgramData> timeProgram, int stopTime)
        {
            LPRG program = CreateProgram(timeProgram);
            // The stop step is always added last, with value 0, whatever the times of the earlier
            // steps are.
            program.AddStep(new LprgStep((uint)stopTime, LPRG.StopCode, 0));

            return program;
        }

        public static LPRG CreatePumpProgram(List<TimeProgramData> timeProgram,
            CommonData.EnumFlowChannelValveType pumpA_FCVType, CommonData.EnumFlowChannelValveType pumpB_FCVType,
            CommonData.EnumFlowChannelValveType pumpC_FCVType, CommonData.EnumFlowChannelValveType pumpD_FCVType)
        {
            LPRG program = new LPRG();

            // Only the external valve channel stays at FcvType0 here; the four pump channels use the
            // supplied types.
            var fcv = CommonData.EnumFlowChannelValveType.FcvType0;

            foreach (TimeProgramData data in timeProgram)
            {
                // Each of the four pump codes is parsed with its own supplied valve type.
                LprgStep step = CreateProgramStep(data, pumpA_FCVType, pumpB_FCVType, pumpC_FCVType, pumpD_FCVType, fcv);
                if (step != null) program.AddStep(step);
            }

            return program;
        }

        public static LPRG CreateSubconAProgram(List<TimeProgramData> timeProgram, CommonData.EnumFlowChannelValveType subconA_FCVType)
        {
            LPRG program = new LPRG();

            // Only the external valve channel uses the supplied type here; the pump channels stay
            // at FcvType0.
            var fcv = CommonData.EnumFlowChannelValveType.FcvType0;

            foreach (TimeProgramData data in timeProgram)
            {
                // Only the code labeled external valve is affected by subconA_FCVType.
                LprgStep step = CreateProgramStep(data, fcv, fcv, fcv, fcv, subconA_FCVType);
                if (step != null) program.AddStep(step);
            }

            return program;
        }

        private static LPRG CreateProgram(List<TimeProgramData> timeProgram,
            CommonData.EnumFlowChannelValveType pumpA_FCVType, CommonData.EnumFlowChannelValveType pumpB_FCVType,
            CommonData.EnumFlowChannelValveType pumpC_FCVType, CommonData.EnumFlowChannelValveType pumpD_FCVType,
            CommonData.EnumFlowChannelValveType subconA_FCVType)
        {
            LPRG program = new LPRG();

            foreach (TimeProgramData data in timeProgram)
            {
                LprgStep step = CreateProgramStep(data, pumpA_FCVType, pumpB_FCVType, pumpC_FCVType, pumpD_FCVType, subconA_FCVType);
                if (step != null) program.AddStep(step);
            }

            return program;
        }

        private static LprgStep CreateProgramStep(TimeProgramData data,
            CommonData.EnumFlowChannelValveType pumpA_FCVType, CommonData.EnumFlowChannelValveType pumpB_FCVType,
            CommonData.EnumFlowChannelValveType pumpC_FCVType, CommonData.EnumFlowChannelValveType pumpD_FCVType,
            CommonData.EnumFlowChannelValveType subconA_FCVType)
        {
            // The row time goes through UnitConverter.MIN2CMIN and is then cast to uint for the
            // step.
            uint time = (uint)CommonData.UnitConverter.MIN2CMIN(data.Time);

            // The command's code picks the parsing path for the value and is also stored as the
            // step code.
            byte code = data.Command.GetCode();
            float value = 0;

            switch (code)
            {
                /* PumpA */
                case 197:
                    // The command value is read as a string here; the valve type is passed to
                    // ValveValue.Parse as its int value.
                    value = CommonData.ValveValue.Parse((int)pumpA_FCVType, (string)data.Command.GetValue());
                    break;

                /* PumpB */
                case 198:
                    value = CommonData.ValveValue.Parse((int)pumpB_FCVType, (string)data.Command.GetValue());
                    break;

                /* PumpC */
                case 199:
                    value = CommonData.ValveValue.Parse((int)pumpC_FCVType, (string)data.Command.GetValue());
                    break;

                /* PumpD */
                case 200:
                    value = CommonData.ValveValue.Parse((int)pumpD_FCVType, (string)data.Command.GetValue());
                    break;

                /* 外部バルブ */
                case 86:
                    value = CommonData.ValveValue.Parse((int)subconA_FCVType, (string)data.Command.GetValue());
                    break;

                default:
                    // Every other code takes its numeric value directly from GetSingle.
                    value = data.Command.GetSingle();
                    break;
            }

            return new LprgStep(time, code, value);
        }

        #endregion 内部コードを作る系のメソッドたち
    }
}
