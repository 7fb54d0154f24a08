/*
 * Builds an enum value table from a UC key identification by numbering its possible string values
 * in order. Only possible-values string identifications are handled; any other kind yields null.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// ユニバーサルからの設定値を表すクラスを作るEnumValueTableFactoryのDefaultの実装クラス
    /// </summary>
    public class DefaultEnumValueTableFactory : IEnumValueTableFactory
    {
        /// <summary>
        /// ユニバーサルからの設定値を表すクラスを作る(現在は、PossibleValuesStringのみ対応)
        /// </summary>
        /// <param name="deviceUID"></param>
        /// <param name="tableID"></param>
        /// <param name="identification"></param>
        /// <returns></returns>
        public IEnumValueTable Create(ModuleUniqueID deviceUID, string tableID, IUCKeyIdentification identification)
        {
            IUCKeyIdentificationPossibleValuesString possibleValues = identification as IUCKeyIdentificationPossibleValuesString;
            if (possibleValues != null)
            {//いまのところこちらのみ
                var possibleIdentifications = possibleValues.PossibleValues;
                Dictionary<string, int> internalToUC = new Dictionary<string, int>();
                int count = 0;
                foreach (var possible in possibleIdentifications)
                {
                    // Example: possible values "Off", "On" map to Off→0 and On→1. A repeated value
                    // string makes Dictionary.Add throw ArgumentException.
                    internalToUC.Add(possible.Value, count);
                    count++;
                }
                return new EnumValueTableStringInt(tableID, internalToUC);
            }
            // Any other identification kind reaches this point, and so does a null identification,
            // because the as-cast yields null.
            return null;
        }
    }
}
