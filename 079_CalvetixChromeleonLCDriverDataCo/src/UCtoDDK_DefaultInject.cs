/*
 * Converter that always emits a single integer property value of 1 under the device's Inject ID,
 * whatever it is given. It declares no target property IDs and reads neither input list.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    public class UCtoDDK_DefaultInject : IPropertyConverter
    {
        private readonly string _ddkID = string.Empty;

        public UCtoDDK_DefaultInject(ModuleUniqueID deviceUID)
        {
            // For a device whose unique ID string is U1, the DDK ID is U1.Inject.
            _ddkID = deviceUID.GetUniqueIDString() + ".Inject";
        }

        #region IPropertyConverter メンバ
        //  必須。
        //  EC制御コマンド用とメソッドXML用のコンバータがある場合。
        //  双方のPropertyFilter.csで同じものを使用するように。
        //  DDK IDのIDが  .Pump.Flow といった表記である場合に、Typeは Flow.
        public string ConverterID
        {
            get
            {
                // ここを変更した場合は システムで使用しているコンバータにあるため、他の場合も同じでないとだめ。
                return "Inject";
            }
        }
        // 必須。

        // 変換でつかっても良いすべて。
        // 動的にプロパティが増えるものは無理ではないが。 動的に変更しないでくださいにする。
        // 内側で新規作成などをするときに使う。
        public List<string> GetTargetPropertyIDs()
        {
            // A new empty list on each call, so this converter claims no property IDs.
            return new List< string >();
        }

        /// <summary>
        /// Builds a fresh result on every call; empty or null input lists give the same one-value
        /// result.
        /// </summary>
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // 1を指定することでボタン部分の描画になる。
            return new ConvertResult(new List<IPropertyValueInternal>{
            new PropertyValue<int>(_ddkID, true, 0, (int)1)});
        }

        #endregion
    }
}
