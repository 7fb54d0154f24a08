namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumSamplerType
    {
        /// <summary>
        /// Unknown is the default value, zero.
        /// </summary>
        Unknown,
        SIL30AC,
        SIL30ACMP, //SIL-30AC (for MasterPal)
        SIL20A,  //SIL-20A
        SIL20AC  //SIL-20AC
    }
}
