namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    /// <summary>
    /// Co注入のタイミング(パラメータ値は 0:前, 1:後, 2:前後)
    /// </summary>
    public enum CoInjectionTiming
    {
        BeforeSample,
        AfterSample,
        BeforeAfterSample
    }
}
