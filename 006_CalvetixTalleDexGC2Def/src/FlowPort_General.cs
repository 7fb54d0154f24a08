/*
 * AUX_APC1 to AUX_APC18 take values equal to their number, with None as 0, so a port number
 * converts to this enum by a plain cast. These values differ from FlowUnitType, where AUX_APC1 is
 * 27.
 */
namespace Calvetix.TalleDex.GC2Def
{
    public enum FlowPort_General
    {
        None = 0,
        AUX_APC1    = 1,
        AUX_APC2    = 2,
        AUX_APC3    = 3,
        AUX_APC4    = 4,
        AUX_APC5    = 5,
        AUX_APC6    = 6,
        AUX_APC7    = 7,
        AUX_APC8    = 8,
        AUX_APC9    = 9,
        AUX_APC10   = 10,
        AUX_APC11   = 11,
        AUX_APC12   = 12,
        AUX_APC13   = 13,
        AUX_APC14   = 14,
        AUX_APC15   = 15,
        AUX_APC16   = 16,
        AUX_APC17   = 17,
        AUX_APC18   = 18        // (2009.07.27)追加
    }
}
