namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumFlowChannelValveType
    {
        /// <summary>
        /// Type 0 uses six-way valves at both the oven and the detector.
        /// </summary>
        FcvType0, //both 6-way valve, CO and Detector
        FcvType1, //both 12-way valve, CO and Detector
        FcvType2  //CO:12-way valve, Detector:6-way valve
    }
}
