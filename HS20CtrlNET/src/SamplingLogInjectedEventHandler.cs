namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// Delegate raised when a sampling log is injected or fixed.
    /// </summary>
    public delegate void SamplingLogInjectedEventHandler(object sender, SamplingLogInjectedEventArgs e);
}
