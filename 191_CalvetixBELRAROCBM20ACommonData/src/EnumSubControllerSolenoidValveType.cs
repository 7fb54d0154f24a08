namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumSubControllerSolenoidValveType
    {
        /// <summary>
        /// Same valve names as the main list but without LPGE and RSV, so the numbers differ
        /// between the two lists.
        /// </summary>
        None,
        FCV10AL,   //solenoid valve
        FCV10ALvp, //solenoid valve
        FCV11AL,   //solenoid valve unit
        FCV11ALS,  //solenoid valve unit
        FCV15AL    //solenoid valve
    }
}
