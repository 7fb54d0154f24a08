/*
 * Builds the default one-to-one converter sets in both directions between DDK property IDs and UC
 * value IDs. Each direction walks its input ID list and derives the ID on the other side from the
 * same interface ID, key, parent and logical device. It wraps each pair in a single-ID converter
 * and passes the converters, in input order, to the set.
 */
using System.Collections.Generic;

using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    //==================================================================
    /// <summary>
    /// ドライバ提供の1to1のコンバータを作成するファクトリ
    /// </summary>
    public class DefaultIDConverterFactory
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DefaultIDConverterFactory() { }

        //------------------------------------------------------------------
        /// <summary>
        /// DDK->UC用のデフォルトコンバータを作成する
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <param name="idsForSymbolStep"></param>
        /// <returns></returns>
        public DDKtoUCConverters CreateDDKtoUC(IDeviceSettings deviceSettings, List<PropertyValueId> idsForSymbolStep, IUCResourceDescriptions descriptions)
        {
            // One converter is made per input ID, so an empty list yields a set with no
            // converters.
            List<IPropertyConverter> ddkpropertyconverters = new List<IPropertyConverter>();

            //外部ファイルへの保存などは今はない。
            foreach (var id in idsForSymbolStep)
            {
                // The DDK parent becomes a one-item UC parent list. An empty parent is stripped by
                // the UCValueId constructor, so a top-level key ends up with no parents.
                ddkpropertyconverters.Add(new PropertyValueIDConverter(
                    id, new UCValueId(id.UCIFId, id.Key, new List<string>() { id.Parent }, id.GetLogicalDeviceID())
                    ));
            }

            return new DDKtoUCConverters(ddkpropertyconverters);

        }

        //------------------------------------------------------------------
        /// <summary>
        /// UC->DDK用のデフォルトコンバータを作成する -> 公開範囲でない。
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <param name="idsForKeyValue"></param>
        /// <returns></returns>
        public UCtoDDKConverters CreateUCtoDDK(IDeviceSettings deviceSettings, List<UCValueId> idsForKeyValue, IUCResourceDescriptions descriptions)
        {
            List<IUCConverter> ucconverters = new List<IUCConverter>();

            //外部ファイルへの保存などは今はない。
            foreach (var id in idsForKeyValue)
            {
                // Only the first UC parent is carried over, and GetParent gives an empty string
                // when there is none. The DDK ID built here is always typed Initial.
                var valueID = new PropertyValueId(EPropertyValueType.Initial, id.UCIFId, id.Key, id.GetParent(0), id.GetLogicalDeviceID());
                ucconverters.Add(new UCValueIDConverter(id, valueID));
            }
            return new UCtoDDKConverters(ucconverters);

        }
    }
}
