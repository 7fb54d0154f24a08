namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>Configuration number whose use flag is asked with StUseFlag.</summary>
    public enum EnumUSEFLAG
    {
        USE_MASTER = 1,
    }

    /// <summary>FastLC value written into the controller environment parameters.</summary>
    public enum EnumFastLC
    {
        Disabled = 1,
        Enabled = 2,
    }
}
