namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// Values are set explicitly, so their order in the list does not change the stored number.
    /// </summary>
    public enum EnumAutoPurgeStatus
    {
        None = 0,
        //prepareing
        Wait = 1,
        //running
        Purging = 2,
        //allrun done, idle
        Done = 3,
        Cancel = 4
    }
}
