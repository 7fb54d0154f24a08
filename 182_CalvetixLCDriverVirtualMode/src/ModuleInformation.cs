/*
 * Describes one module by three integer IDs and a list of per-module settings. The XmlElement
 * attributes write each list entry under an element name chosen by its value type (double, int,
 * string or bool) and read it back as that same type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// モジュールの情報
    /// </summary>
    public class ModuleInformation : ICloneable
    {
        /// <summary>
        /// モジュールID（実装）
        /// </summary>
        public int ModuleID { get; set; }

        /// <summary>
        /// ポートNo
        /// </summary>
        public int PortNo { get; set; }

        /// <summary>
        /// 仮想ID（type）
        /// </summary>
        public int TypeID { get; set; }

        /// <summary>
        /// モジュールごとの設定データ
        /// </summary>
        [XmlElement("DetailDataDouble", typeof(DetailDataType<double>))]
        [XmlElement("DetailDataInt", typeof(DetailDataType<int>))]
        [XmlElement("DetailDataString", typeof(DetailDataType<string>))]
        [XmlElement("DetailDataBool", typeof(DetailDataType<bool>))]
        public List<DetailDataBase> DetailList { get; set; }

        /// <summary>
        /// 編集用のディープコピーを作成する（設定データは各要素の Copy で複製）
        /// </summary>
        public object Clone()
        {
            ModuleInformation clone = (ModuleInformation)MemberwiseClone();
            // ConvertAll gives the clone a new list holding what each item's Copy returns, so
            // adding or removing entries on the clone leaves the source list alone; a null list
            // stays null rather than becoming empty.
            clone.DetailList = (DetailList == null) ? null : DetailList.ConvertAll(item => item.Copy(item));
            return clone;
        }
    }
}
