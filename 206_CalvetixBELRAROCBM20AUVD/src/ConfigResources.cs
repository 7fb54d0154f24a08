namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// UVD configuration resources.
    /// </summary>
    class ConfigResources : DataHelper.RCResources<ConfigData, ConfigPropertyManager>
    {
    }

    /// <summary>
    /// UVD status resources.
    /// </summary>
    class StatusResources : DataHelper.RCResources<StatusData, StatusPropertyManager>
    {
    }
}
