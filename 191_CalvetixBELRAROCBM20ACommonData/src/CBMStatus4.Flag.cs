/*
 * Holds further status bits as a [Flags] int, one distinct bit per member: bits 0 to 2 for the
 * ST4_MON_SIL members, 4 to 6 for cooler and cell temperature, and 8 to 11 for oven doors A to D.
 * Bits 3 and 7 have no member. OvenDoorOpenA OR OvenDoorOpenC gives 0x500.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// システムステータス4
    /// </summary>
    /// <remarks>
    /// CBMSTATUSTYPE4の使用フラグは２８ビットである。<br/>
    /// それに合わせて、内容は番号詰めをしている。<br/>
    /// ただし、SubCB側のCBMSTATUSTYPE4はSubCBの検知したLCの状態を表しているため<br/>
    /// 他のステータスとは対応づいていないので通知時にはマッピングして通知する必要がある。<br/>
    /// 1-9:ステータス<br/>
    /// 10-18:オーブンドア<br/>
    /// 19-24:センサードア(Sampler)<br/>
    /// 25-27:センサードア(DAD)<br/>
    /// 28-31:予備
    /// </remarks>
    [Flags]
    public enum CBMStatus4 : int
    {
        None = 0,
        ST4_MON_SIL_DOOR_OPEN_CTRL = 0x00000001,
        ST4_MON_SIL_RACK_ORDER = 0x00000002,
        ST4_MON_SIL_Z_HOME = 0x00000004,
			
        SampleCoolerNotReady = 0x00000010,
        DetACellTempNotReady = 0x00000020,
        DetBCellTempNotReady = 0x00000040,

        //oven door
		OvenDoorOpenA	= 0x00000100,
		OvenDoorOpenB	= 0x00000200,
		OvenDoorOpenC	= 0x00000400,
		OvenDoorOpenD	= 0x00000800
    }
}
