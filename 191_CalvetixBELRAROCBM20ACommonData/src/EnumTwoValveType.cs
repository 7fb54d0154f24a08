namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumTwoValveType
    {
        /// <summary>
        /// None is zero, meaning no two-position valve.
        /// </summary>
        None, //unsupported
        FCV12AH, //12-way Valve Unit
        FCV32AH  //32-way Valve Unit
    }
}
