using System.Collections.Generic;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// モジュールの情報
    /// </summary>
    public class ModuleInformation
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
    }
}
