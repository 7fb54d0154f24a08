/*
 * Detector model; Unknown is 0, the default for unset values.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumFldType
    {
        Unknown,
        RF20A, //RF-20A
        RF20AXS //RF-20AXS
    }
}
