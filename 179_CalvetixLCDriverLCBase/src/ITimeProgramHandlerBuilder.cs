/*
 * Factory with one creator per module kind, each taking only the model, port or valve settings
 * that its handler needs.
 */
using Calvetix.LCDriver.CommonData;
namespace Calvetix.LCDriver.LCBase
{
    public interface ITimeProgramHandlerBuilder
    {
        ITimeProgramHandler CreateFldTimeProgramDataHandler(EnumModulePort port);
        /// <summary>
        /// Oven handlers need the oven type and port plus two separate valve models, passed as
        /// valveLModel and valveRModel.
        /// </summary>
        ITimeProgramHandler CreateOvenTimeProgramDataHandler(EnumOvenType model, EnumModulePort port, EnumOvenValveModel valveLModel, EnumOvenValveModel valveRModel);
        ITimeProgramHandler CreatePumpTimeProgramDataHandler(EnumComponentID id, EnumModulePort port);
        ITimeProgramHandler CreateUvdTimeProgramDataHandler(EnumUvdType model, EnumModulePort port);
        ITimeProgramHandler CreateRidTimeProgramDataHandler(EnumRidType model, EnumModulePort port);
        /// <summary>
        /// The sampler creator is the only one here that takes no arguments.
        /// </summary>
        ITimeProgramHandler CreateSamplerTimeProgramDataHandler();
        ITimeProgramHandler CreateSubconTimeProgramDataHandler(EnumModulePort port);
        /// <summary>
        /// The syscon creator takes no port, but it does take whether a pump is installed.
        /// </summary>
        ITimeProgramHandler CreateSysconTimeProgramDataHandler(EnumSysconType model, bool pumpInstalled);
    }
}
