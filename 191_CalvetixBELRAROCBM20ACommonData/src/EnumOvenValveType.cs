namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumOvenValveType
    {
        /// <summary>
        /// None is zero, meaning no valve unit is fitted.
        /// </summary>
        None, //unused
        FCV12AH, //12-way Valve Unit
        FCV14AH, //14-way Valve Unit
        FCV32AH  //32-way Valve Unit
    }
}
