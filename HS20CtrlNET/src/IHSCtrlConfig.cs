namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// Properties are passed as object, so the value type must match what each InstPropertyID
    /// expects. Both calls return false when the instrument did not take or give the value.
    /// </summary>
    public interface IHSCtrlConfig
    {
        bool GetInstProperty(InstPropertyID propID, out object propValue);
        bool SetInstProperty(InstPropertyID propID, object propValue);
    }
}
