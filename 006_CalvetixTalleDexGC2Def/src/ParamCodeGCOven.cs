namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Codes 1–7 equal the same-named ParamCodeGCInj codes, but CRGOn is 16 here and 10 there.
    /// </summary>
    public enum ParamCodeGCOven : int
    {
        // Category Ready
        TempRdy = 1,

        // Category Temperature
        TempMax = 2,
        Temp = 3,
        ProgITime = 4,
        ProgRate = 5,
        ProgFTemp = 6,
        ProgFTime = 7,

        // Category Cartridge
        CRGOn = 16,

        // Category Acquire
        EQTime = 17,

        //Category TurboCoolingRateSetting
        CoolingRate_Custom = 18, // 비정형 Oven Cooling Rate 사용 유/무

        CoolingRate_Mode = 19, // 사용자가 선택한 모드 (Set/Advanced)
        CoolingRate_SwitchTemp = 20, // 전환 온도
    }
}
