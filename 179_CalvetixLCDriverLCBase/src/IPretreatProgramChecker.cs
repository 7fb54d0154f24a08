/*
 * Contract for building default, dilution and reagent pretreatment command lists and for sizing
 * and checking them, with rack, injection and checker info passed in through dedicated setters.
 */
using System;
using Calvetix.LCDriver.CommonData;
using System.Collections.Generic;
namespace Calvetix.LCDriver.LCBase
{
    public interface IPretreatProgramChecker
    {
        List<String> GetDefaultProgram();
        List<String> GetDilutionProgram(PretreatmentDilutionData dilutionData);
        List<String> GetReagentProgram(PretreatmentReagentData reagentData);
        /// <summary>
        /// The method returns a flag, and it also reports the computed size and any errors through
        /// out parameters.
        /// </summary>
        bool GetSize(List<string> programList, out int actualSize, out List<ErrorInfo> errorInfoList);
        /// <summary>
        /// Errors are reported only through the out list, because there is no return value to test.
        /// </summary>
        void CheckCommand(List<string> commands, out List<ErrorInfo> errorInfoList);
        List<string> CreateCommandList();
        void UpdateRackSettings(List<IRackSettings> racks, bool specified);
        /// <summary>
        /// This property is write-only: callers can hand info to the checker but cannot read it
        /// back.
        /// </summary>
        PretreatProgramCheckerInfo PretreatProgramCheckerInfo { set; }
        void UpdateInjectionSettings(InjectionSettings injectionSettings);
    }
}
