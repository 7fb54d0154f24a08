using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// Idの持つレポートに出力する値を返却するインターフェースです。
    /// </summary>
	public interface IReportStringValueProvider
	{
        /// <summary>
        /// RCIdに紐づく値のValueを指定し、出力ともすべき文字列を返却する
        /// メソッドです。
        /// </summary>
        string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue);

        /// <summary>
        /// RCIdに紐づくValueの値を指定し、出力ともすべき文字列を返却する
        /// メソッドです。
        /// </summary>
        string GetStringValue(IUCKeyIdentification identification, object value);
	}
}
