namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumSixValveType
    {
        /// <summary>
        /// None is zero, meaning no six-way valve.
        /// </summary>
        None,
        FCV13AL, //6-way Solenoid Valve Unit
        FCV14AH  //6-way Valve Unit
    }
}
