namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Rinse port liquid: R0, R1 and R2 map to 0, 1 and 2.
    /// </summary>
    public enum EnumRinsePortLiquid
    {
        R0,
        R1,
        R2
    }
}
