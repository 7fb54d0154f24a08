/*
 * Enumerates module kinds with implicit numbering, so reordering members changes their integer
 * values.
 */
namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public enum ModuleID
    {
        /// <summary>
        /// Zero, the default of an unset value.
        /// </summary>
        Unknown,
        SYSCON,
        ISO,
        BGE,
        TGE,
        LPGE,
        BINPUMP,
        SAMPLER,
        OVEN,
        PDA,
        UVD,
        FLD,
        RID,
        AD,
        SUBCON,
        SUBCONB
    }
}
