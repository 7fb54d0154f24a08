namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// 波長モード (MethodData.WavelengthMode): the value is the number of Ex/Em channels;
    /// only the single-channel mode has zero-order light.
    /// </summary>
    public enum EnumWavelengthMode
    {
        /// <summary>励起波長・蛍光波長 1ch</summary>
        ExWavelengthEmWavelength = 1,
    }
}
