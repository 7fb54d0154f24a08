/*
 * Gives names to PDA communication results whose values come straight from CRError constants, so a
 * CRError code casts directly to a name.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// PDA との通信結果コード (CRError の値)。
    /// </summary>
    public enum NetCommErrorCode : int
    {
        OK = CRError.S_OK,
        INVALID_PARAMETER = CRError.E_INVALIDARG,
        /// <summary>
        /// ALREADY_OPEN and NOT_OPEN share one value.
        /// </summary>
        ALREADY_OPEN = CRError.E_UNEXPECTED,
        NOT_OPEN = CRError.E_UNEXPECTED,
        PDA_EXECUTING = CRError.PDA_E_MULTIPLE_CMD_EXECUTION,
        PDA_INSTRUMENT_ERROR = CRError.PDA_E_CMD_STATUS_CODE
    }
}
