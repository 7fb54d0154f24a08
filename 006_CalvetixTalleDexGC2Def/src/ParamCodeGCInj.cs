/*
 * Assigns fixed int codes to injector settings, grouped by the category comments into ready,
 * temperature, cooling, cartridge, carrier, purge, dual-mode and later groups. Casting a member to
 * int yields exactly the number written beside it, so renumbering a member changes the code it
 * carries. The numbering has gaps: carrier starts at 16, purge at 64 and dual mode at 96.
 * CarrierGasOnOff sits at 256 even though later groups resume at 117.
 */
namespace Calvetix.TalleDex.GC2Def
{
    public enum ParamCodeGCInj : int
    {
        // Category = Ready
        TempRdy = 1,

        // Category = Temperature
        TempMax = 2,
        /// <summary>
        /// The five temperature-program members run 3 through 7 in the same
        /// Temp/ITime/Rate/FTemp/FTime order used by the program blocks further down.
        /// </summary>
        Temp = 3,
        TempProgITime = 4,
        TempProgRate = 5,
        TempProgFTemp = 6,
        TempProgFTime = 7,

        // Category = Cooling
        FanOn = 8,
        FanTemp = 9,

        // Category = Cartridge
        CRGOn = 10,

        // Category = Carrier
        CarRdy = 16,
        /// <summary>
        /// The carrier group starts at 16, so 11 through 15 are left without a member.
        /// </summary>
        CarGas = 17,
        CarColmFlow = 18,
        CarLineVelo = 19,
        CarCtrlMode = 20,
        CarColmDiam = 21,
        CarColmLen = 22,
        CarColmFilmThick = 23,
        CarPress = 24,
        CarFlow = 25,
        CarPressProgITime = 26,
        CarPressProgRate = 27,
        CarPressProgFPress = 28,
        CarPressProgFTime = 29,
        CarFlowProgITime = 30,
        CarFlowProgRate = 31,
        CarFlowProgFFlow = 32,
        CarFlowProgFTime = 33,
        CarSplMode = 34,
        CarSplRatio = 35,
        CarSmplTime = 36,
        CarSplFixMode = 37,
        CarSplFixTime = 38,
        CarSplProgRatio = 39,
        CarSplProgTime = 40,
        CarHiPressMode = 41,
        CarHiPressPress = 42,
        CarHiPressTime = 43,
        CarGasSaveMode = 44,
        CarGasSaveTime = 45,
        CarGasSaveRatio = 46,

        // Category = Purge
        PurgeRdy = 64,
        /// <summary>
        /// The purge codes continue from 64. The block from CarPrimPress onward jumps to 80–83
        /// while still under this category comment.
        /// </summary>
        PurgeFlow = 65,
        PurgeProgITime = 66,
        PurgeProgRate = 67,
        PurgeProgFValue = 68,
        PurgeProgFTime = 69,
        PurgePress = 70,
        PurgePFMode = 71,
        CarPrimPress = 80,
        ManualPurgeFlow = 81,
        ManualPurgePress = 82,
        CarOutlet = 83,

        // Category = DualMode
        DualMode = 96,
        /// <summary>
        /// The dual-mode R members repeat carrier settings under an R prefix, numbered 97 through
        /// 107.
        /// </summary>
        CarRRdy = 97,
        CarRGas = 98,
        CarRPress = 99,
        CarRFlow = 100,
        CarRColmDiam = 101,
        CarRColmLen = 102,
        CarRColmFilmThick = 103,
        CarRFlowProgITim2 = 104,
        CarRFlowProgRate = 105,
        CarRFlowProgFFlow = 106,
        CarRFlowProgFTime = 107,

        // Category = PrimeModePressure
        MonitPrimePress = 112,

        // Category = BackFlush
        BackFlushMode = 113,

        // Category = CarrierGasCtrl
        CarrierGasOnOff = 256,

        // Category = CarColmProgram
        CarColmFlowProgITime = 117,
        /// <summary>
        /// This column-flow program group (117–120) and the line-velocity group (121–124) continue
        /// numerically after BackFlushMode at 113, leaving 114–116 unassigned.
        /// </summary>
        CarColmFlowProgRate = 118,
        CarColmFlowProgFFlow = 119,
        CarColmFlowProgFTime = 120,

        // Category = CarLineVeloProgram
        CarLineVeloProgITime = 121,
        CarLineVeloProgRate = 122,
        CarLineVeloProgFValue = 123,
        CarLineVeloProgFTime = 124,
    }
}
