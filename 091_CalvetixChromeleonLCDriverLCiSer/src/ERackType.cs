namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// Rack and plate types of the sampler, by the names the rack settings store
    /// (RackSetting.RackTypeMap values are parsed into it by VialPositionConverter).
    /// </summary>
    public enum ERackType
    {
        Plate_1ml,
        Plate_1p5ml,
        Plate_4ml,
        Plate_MTP384,
        Plate_DWP384,
        Plate_DWP96,
        DWP96With1MlTube
    }
}
