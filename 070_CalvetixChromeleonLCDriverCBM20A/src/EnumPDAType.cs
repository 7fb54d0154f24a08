namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    /// <summary>
    /// Declaration order gives SPDM30A the value 0 and SPDM20A 1, so reordering changes stored
    /// values.
    /// </summary>
    public enum EnumPDAType
    {
        /// <summary>
        /// SPD-BELRARO
        /// </summary>
        SPDM30A,
        /// <summary>
        /// SPD-M20A Vp
        /// </summary>
        SPDM20A
    }
}
