namespace Calvetix.LCDriver.CBM20A.SystemController
{
    using Calvetix.LCDriver.DataHelper;

    /// <summary>リソース（システム監視）。</summary>
    internal class StatusResources : UCResources<StatusData, StatusPropertyManager>
    {
    }
}
