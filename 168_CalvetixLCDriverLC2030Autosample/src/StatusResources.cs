namespace Calvetix.LCDriver.LC2030.Autosampler
{
    using Calvetix.LCDriver.DataHelper;
    /// <summary>
    /// 表示に関するリソースを管理するオブジェクトです。
    /// </summary>
    internal class StatusResources : UCResources<StatusData, StatusPropertyManager>
    {
    }
}
