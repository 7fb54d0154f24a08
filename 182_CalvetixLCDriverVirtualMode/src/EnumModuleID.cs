/*
 * Module kinds as int values, with Unknown as zero, the value an unset enum field holds, and the
 * others numbered 1 to 8.
 */
namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// モジュールID（AutoConfigurationUIが判定に使う値: 1 システムコントローラ, 7 アナログ, 8 PDA）
    /// </summary>
    public enum EnumModuleID : int
    {
        Unknown = 0,
        SystemController = 1,
        Pump = 2,
        Autosampler = 3,
        Oven = 4,
        Detector = 5,
        SubController = 6,
        Analog = 7,
        PDA = 8
    }
}
