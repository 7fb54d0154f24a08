namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// Bits of the PDA light status word (StatusData.LightStatus): Bit0 the lamp is lit, Bit1 the
    /// lamp is warming up.
    /// </summary>
    internal enum LAMPON
    {
        Bit0 = 0x0001,
        Bit1 = 0x0002,
    }

    /// <summary>
    /// PDA action status (StatusData.ActionStatus) as PdaConnection reads it: 0 idle, 2 analysis,
    /// 3 method busy; RunWait is the wait between the run start and the analysis.
    /// </summary>
    internal enum EanalysisStatus
    {
        RunWait = 1,
    }
}
