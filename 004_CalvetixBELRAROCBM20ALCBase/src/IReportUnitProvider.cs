/*
 * Supplies the unit text printed beside a report item, looked up from its identification.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// Idの持つ単位を返却するインターフェースです。
    /// 
    /// GetUnitに指定されたIdがモジュール固有のIdの場合はそのモジュール固有の
    /// 単位を、標準機能のIdの場合は標準機能が持つ単位を返却します。
    /// 
    /// 単位が不要の場合は""(空文字)を返却します。
    /// 見つからない場合はnullを返却します。
    /// </summary>
	public interface IReportUnitProvider
	{
        /// <summary>
        /// Callers must tell an empty string (no unit needed) apart from null (not found).
        /// </summary>
        string GetUnit(IUCKeyIdentification identification);
    }
}
