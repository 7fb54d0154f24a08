using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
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
            IUCKeyValue rcValue,
            List<IUCKeyIdentification> rcIdCollection,
            List<IUCKeyValue> rcValueCollection);
    }
}
