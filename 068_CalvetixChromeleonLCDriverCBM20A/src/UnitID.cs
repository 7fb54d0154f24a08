namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public enum UnitID
    {
        /// <summary>
        /// Unknown is zero, the default for an unassigned unit kind.
        /// </summary>
        Unknown,
        SYSCON,
        PUMP,
        SAMPLER,
        OVEN,
        DET,
        PDA,
        AD,
        SUBCON,
        UVD,
        FLD,
        RID,
        /// <summary>
        /// Model name the second analog board reports in its config options.
        /// </summary>
        AD2
    }
}
