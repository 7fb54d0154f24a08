/*
 * Checks pretreatment programs, which are lists of command lines, and builds the standard programs
 * for the dilution and reagent settings. Every built program ends with the injection command and
 * then the end command. GetSize runs CheckCommand first and appends its own size error to the same
 * list. The accepted command words are read by reflection from PretreatProgramCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Calvetix.BELRARO.CBM20A.CommonData;
using PretreatProgramCommand = Calvetix.LCDriver.CommonData.PretreatProgramCommand;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// Checks a pretreatment program (one command per line, ended by "end") and builds the
    /// programs that the dilution and reagent settings stand for.
    /// </summary>
    internal class PretreatProgramChecker
    {
        public static readonly string COMMAND_END = PretreatProgramCommand.COMMAND_END;
        private const int COMMAND_BYTES = 2;
        private const int ARGUMENT_BYTES = 2;

        /// <summary>An error on one program line.</summary>
        public class ErrorInfo
        {
            public int Line { get; set; }
            public string Message { get; set; }
            public ErrorInfo(int line, string message) { Line = line; Message = message; }
        }

        public ConfigData ConfigurationData { get; set; }
        public EnumRinseType RinseType { get; set; }
        public MethodData.EnumRinsePumpMethod RinsePumpMethod { get; set; }
        public MethodData.EnumRinseMode RinseMode { get; set; }
        public bool UseAirGapVolume { get; set; }
        public int LoopInjectionType { get; set; }
        public int RinseVolume { get; set; }
        public int MeasuringLinePurgeVolume { get; set; }
        private NeedleStrokeRackData.EnumRackType _sampleRack;
        private NeedleStrokeStackData.EnumPlateType[] _plates = new NeedleStrokeStackData.EnumPlateType[4];

        public void SetSampleRack(NeedleStrokeRackData.EnumRackType sampleRack, NeedleStrokeStackData.EnumPlateType plateA,
            NeedleStrokeStackData.EnumPlateType plateB, NeedleStrokeStackData.EnumPlateType plateC, NeedleStrokeStackData.EnumPlateType plateD)
        {
            _sampleRack = sampleRack;
            _plates = new[] { plateA, plateB, plateC, plateD };
        }

        /// <summary>Every command word the program may use.</summary>
        public List<string> CreateCommandList()
        {
            // Every public static string field of PretreatProgramCommand named with the COMMAND_
            // prefix counts, COMMAND_END included, so a new constant with that prefix becomes
            // valid with no other change.
            return typeof(PretreatProgramCommand).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.Name.StartsWith("COMMAND_") && f.FieldType == typeof(string))
                .Select(f => (string)f.GetValue(null)).ToList();
        }

        public List<string> GetDefaultProgram()
        {
            return new List<string> { PretreatProgramCommand.COMMAND_INJ_P, COMMAND_END };
        }

        public List<string> GetDilutionProgram(PretreatmentDilutionData data)
        {
            var program = new List<string>();
            // Example: SourceVial 3, DiluentVial 10 and DilutionFactor 5 give the dilution
            // command, one space, then "3,10,5", which GetSize counts as one command and three
            // arguments.
            program.Add(string.Format("{0} {1},{2},{3}", PretreatProgramCommand.COMMAND_DIL, data.SourceVial, data.DiluentVial, data.DilutionFactor));
            if (data.MixingCount > 0)
            {
                program.Add(string.Format("{0} {1},{2}", PretreatProgramCommand.COMMAND_MIX, data.MixingCount, data.MixingVolume));
            }
            program.Add(PretreatProgramCommand.COMMAND_INJ_P);
            program.Add(COMMAND_END);
            return program;
        }

        public List<string> GetReagentProgram(PretreatmentReagentData data)
        {
            var program = new List<string>();
            var reagents = new[] {
                Tuple.Create(data.Reagent1Use, data.Reagent1TrayNumber, data.Reagent1VialNumber, data.Reagent1Volume),
                Tuple.Create(data.Reagent2Use, data.Reagent2TrayNumber, data.Reagent2VialNumber, data.Reagent2Volume),
                Tuple.Create(data.Reagent3Use, data.Reagent3TrayNumber, data.Reagent3VialNumber, data.Reagent3Volume) };
            // Reagents are taken in order 1, 2, 3, and a reagent whose Use flag is false adds no
            // lines.
            foreach (var reagent in reagents.Where(r => r.Item1))
            {
                // Tray and vial are packed as tray times 1000 plus vial: tray 2, vial 15 gives
                // 2015. The pair stays distinct only while the vial number is below 1000.
                program.Add(string.Format("{0} {1}", PretreatProgramCommand.COMMAND_VIAL_N, reagent.Item2 * 1000 + reagent.Item3));
                program.Add(string.Format("{0} {1}", PretreatProgramCommand.COMMAND_ASPIR, reagent.Item4));
            }
            program.Add(string.Format("{0} {1}", PretreatProgramCommand.COMMAND_VIAL_N, data.SourceVial));
            // The dispensed amount is the sum of the used volumes: volumes 10 and 25 with reagent
            // 3 unused give 35; with no reagent in use it is 0.
            program.Add(string.Format("{0} {1}", PretreatProgramCommand.COMMAND_DISP, reagents.Where(r => r.Item1).Sum(r => r.Item4)));
            if (data.MixingCount > 0)
            {
                program.Add(string.Format("{0} {1},{2}", PretreatProgramCommand.COMMAND_MIX, data.MixingCount, data.MixingVolume));
            }
            program.Add(PretreatProgramCommand.COMMAND_INJ_P);
            program.Add(COMMAND_END);
            return program;
        }

        /// <summary>
        /// Checks each line: the first word must be a known command, nothing may follow "end",
        /// and the program must end with "end".
        /// </summary>
        public void CheckCommand(List<string> commands, out List<ErrorInfo> errorInfoList)
        {
            errorInfoList = new List<ErrorInfo>();
            var known = CreateCommandList();
            int endLine = -1;
            for (int i = 0; i < commands.Count; i++)
            {
                // A null line counts as empty, and blank lines are skipped but keep their index,
                // so reported lines are zero-based list positions.
                string line = (commands[i] ?? string.Empty).Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                // Only a space separates the word from its arguments, and the match against known
                // words is exact and case-sensitive.
                string word = line.Split(' ')[0];
                // Once an end has been seen, every later non-blank line is reported, a second end
                // included, and is not checked against the known words.
                if (endLine >= 0)
                {
                    errorInfoList.Add(new ErrorInfo(i, "A command follows \"end\"."));
                }
                else if (!known.Contains(word))
                {
                    errorInfoList.Add(new ErrorInfo(i, string.Format("Unknown command \"{0}\".", word)));
                }
                else if (word == COMMAND_END)
                {
                    endLine = i;
                }
            }
            if (endLine < 0)
            {
                // A missing end is reported at index commands.Count, one past the last line; for
                // an empty list that index is 0.
                errorInfoList.Add(new ErrorInfo(commands.Count, "The program has no \"end\"."));
            }
        }

        /// <summary>
        /// Size of the program in the controller (a word per command and per argument); false
        /// when a line is wrong or the size is over PretreatData.MAX_PROGRAM_BYTE_SIZE.
        /// </summary>
        public bool GetSize(List<string> programList, out int actualSize, out List<ErrorInfo> errorInfoList)
        {
            // This error list is the one returned, so size errors follow line errors, and the size
            // is still counted when the check fails.
            CheckCommand(programList, out errorInfoList);
            actualSize = 0;
            foreach (string line in programList.Where(l => !string.IsNullOrWhiteSpace(l)))
            {
                // The line is split once, at the first space: a command with arguments "3,50"
                // gives 2 plus 2 times 2, 6 in all, and a bare end gives 2.
                string[] parts = line.Trim().Split(new[] { ' ' }, 2);
                actualSize += COMMAND_BYTES;
                if (parts.Length > 1)
                {
                    actualSize += ARGUMENT_BYTES * parts[1].Split(',').Length;
                }
            }
            if (actualSize > PretreatData.MAX_PROGRAM_BYTE_SIZE)
            {
                // The size error belongs to the whole program, so it is placed on the last index,
                // programList.Count - 1.
                errorInfoList.Add(new ErrorInfo(programList.Count - 1, string.Format("The program is {0} bytes; at most {1} fit.", actualSize, PretreatData.MAX_PROGRAM_BYTE_SIZE)));
            }
            return errorInfoList.Count == 0;
        }
    }
}
