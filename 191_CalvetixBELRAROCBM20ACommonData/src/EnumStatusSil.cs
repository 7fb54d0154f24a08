using System;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// INJのステータス
    /// </summary>
    [Flags]
    public enum EnumStatusSIL
    {
        /// <summary>
        /// Bit 4 is not used, so the error flag is 0x20.
        /// </summary>
        None = 0,
        SIL_INSTALLED = 0x00000001,			/* SILﾁｪｯｸ時:登録成功状態 */
        SIL_INJECT = 0x00000002,			/* 注入中			 			*/
            /*error	bit 							*/
        SIL_TRANSMIT = 0x00000004,			/* 送液中							 			*/
        SIL_RINSE = 0x00000008,			    /* 洗浄中							 			*/
        /// <summary>
        /// Any set bit in the error part counts as an error.
        /// </summary>
        SIL_ERROR = 0x00000020,   			/* 1bitでも立ってたらERROR	ERRORCODEセット状態または、LC動作中にLCと非接続状態 */
        /// <summary>
        /// Set while injection is not possible.
        /// </summary>
        SIL_STOP = 0x00000040, 			    /* 停止中CAN_INJECT不能と同義　LC<-->SILトランスポートシーケンス中,SIL<--> SILトランスポートシーケンス中*/
    }
}
