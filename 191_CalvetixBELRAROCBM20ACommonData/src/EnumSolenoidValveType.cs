namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumSolenoidValveType
    {
        /// <summary>
        /// None is zero, and the LPGE unit comes first in the list of fitted units.
        /// </summary>
        None,
        LPGEUnit,   //LPGEオプションユニット
        FCV10AL,    //solenoid valve
        FCV10ALvp,  //solenoid valve
        FCV11AL,    //solenoid valve unit
        FCV11ALS,   //solenoid valve unit
        FCV15AL,    //solenoid valve
        RSV30A      //sample injection valve
    }
}
