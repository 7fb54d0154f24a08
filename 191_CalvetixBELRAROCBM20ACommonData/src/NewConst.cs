namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// Port numbers the auto configuration compares a module's port with.
    /// </summary>
    public static class NewConst
    {
        /// <summary>
        /// Port 5: the system controller's own port (CBM-20Alite), where a pump or an autosampler
        /// may be built in.
        /// </summary>
        public const int PumpPort5 = 5;
    }
}
