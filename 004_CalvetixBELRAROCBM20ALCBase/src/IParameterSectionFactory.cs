using System.Collections.Generic;
using Agilent.RapidControl.KeyValueIdentificationInterfaces;
using Agilent.RapidControl.KeyValueInterfaces;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// ParameterSectionを生成するクラスのInterface
    /// </summary>
    public interface IParameterSectionFactory
    {
        /// <summary>
        /// ParameterSectionのリストを生成します。
        /// </summary>
        /// <param name="rcValue">RapidControlのValue</param>
        /// <param name="rcIdCollection">
        /// ベース機能について、ParameterSectionに表示するIdのリスト。
        /// </param>
        /// <param name="rcValueCollection">RCValueコレクション</param>
        ParameterData Create(
            IRCKeyValue rcValue,
            List<IRCKeyIdentification> rcIdCollection,
            List<IRCKeyValue> rcValueCollection);
    }
}
