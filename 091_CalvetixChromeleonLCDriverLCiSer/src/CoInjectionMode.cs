namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// Setting mode of the co-injection pretreatment (module value Pretreat_CoInjection_UseAdvancedSetting:
    /// Simple = false, Advanced = true).
    /// </summary>
    public enum CoInjectionMode
    {
        Simple,
        Advanced
    }
}
