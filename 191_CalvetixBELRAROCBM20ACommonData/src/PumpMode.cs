/*
 * Pump mode; ISO is 0, the default for unset values.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum PumpMode
    {
        ISO,
        BGE,
        TGE,
		LPGE,
        BGEx2,
    }
}
