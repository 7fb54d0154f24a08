/*
 * Maps one rack's needle-stroke setting from a row of the sampler's UC needle-stroke table to the
 * matching DDK rack value, placed under a stack when the sampler has a changer. UC table rows
 * count from 0 while DDK racks count from 1, so the constructor writes index into the UC ID and
 * index + 1 into the DDK ID. ConvertValues does no type check; it renames the property it finds to
 * the DDK ID as it stands.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// サンプラーのニードルストローク設定を変更するコンバーター
    /// </summary>
    public class UCtoDDK_SamplerNeedleStroke : IPropertyConverter
    {
        private static readonly string _ddkIDFormat = "NeedleStrokeSettings.Rack{0}_Value";
        private static readonly string _ucIDFormat = "NeedleStrokeTable.NeedleStrokeData.[{0}].NeedleStroke";

        private static readonly string _ddkIDFormatChanger = "NeedleStrokeSettings_Stack{0}.Rack{1}_Value";
        private static readonly string _ucIFromatChanger = "Stack{0}_NeedleStrokeTable.NeedleStrokeData.[{1}].NeedleStroke";

        /// <summary>
        /// 作成します。
        /// </summary>
        public UCtoDDK_SamplerNeedleStroke(ModuleUniqueID deviceUID, bool isChanger, string stackString, int index)
        {
            //デバイスID作る
            string ddkOrderAsString = isChanger ? string.Format(_ddkIDFormatChanger, stackString, (index + 1))
                                                : string.Format(_ddkIDFormat, (index + 1));
            // Example: index 0 without a changer gives "NeedleStrokeSettings.Rack1_Value". With a
            // changer, stack "2" and index 1, it gives "NeedleStrokeSettings_Stack2.Rack2_Value".
            this._ddkID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty,
                                                        ddkOrderAsString, false);

            //UCを作る
            string ucFormat = isChanger ? string.Format(_ucIFromatChanger, stackString, index)
                                        : string.Format(_ucIDFormat, index);
            // ucFormat already holds the filled-in text, such as
            // "NeedleStrokeTable.NeedleStrokeData.[0].NeedleStroke". With no placeholders left,
            // the second string.Format returns it unchanged as long as stackString contains no
            // braces.
            this._ucID = PropertyIDCreator.CreateUCID(string.Format(ucFormat, index), false);
        }

        /// <summary>
        /// Converterを代表する文字列。
        /// この文字列でEQに登録します。
        /// </summary>
        public string ConverterID
        {
            // Because the UC ID includes the stack and row, each instance gets its own converter
            // ID.
            get { return this._ucID; }
        }

        /// <summary>
        /// Converterの入力対象となるIDを取得します。<br />
        /// IPropertyRegisy:RegisterDevice実行時に取得します。<br />
        /// 
        /// この入力先はinternalIDでも可能です。
        /// </summary>
        /// <returns></returns>
        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>
            {
                this._ucID
            };
        }

        /// <summary>
        /// 値の変換を行います。
        /// 配列の扱いにおけるDDKとUCの添字がずれているために、この対処をしています。
        /// </summary>
        /// <param name="targetCollection">実機情報値</param>
        /// <param name="relatedValues">設定適用時の設定値</param>
        /// <returns>変換後の値</returns>
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // When the UC ID occurs more than once, only the first entry is converted.
            var ucProperty = targetCollection.FirstOrDefault(one => one.ID == this._ucID);
            if (ucProperty == null)
            {
                return ConvertResult.NotFound(this._ucID);
            }

            //変換
            var ddkProperty = ucProperty.CreateIDChanged(this._ddkID);

            List<IPropertyValueInternal> results = new List<IPropertyValueInternal>
            {
                ddkProperty
            };
            return new ConvertResult(results);
        }

        private string _ddkID;
        private string _ucID;
    }
}
