namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// Done is zero, so a default value reads as completed and not as None.
    /// </summary>
    public enum EnumAutoPurgeRunState
    {
        Done,       //Autopurge completed
        Run,        //Autopurge run begin
        Stop,       //Autopurge stop 
        None,
        Error,
        Cancel
    }
}
