/*
 * Holds one configuration record for a combined LC2030 module: connection info, identity strings,
 * a pressure unit and a list of per-module entries. The public constructor fills safe defaults,
 * and `Clone` runs the protected copy constructor to build an independent deep copy. A single
 * static `XmlSerializer` is shared for reading and writing the record.
 */
#region

using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

#endregion

namespace Calvetix.LCDriver.LC2030.CombinedConfiguration
{
    /// <summary>
    ///     LC2030のCombinedモジュールの構成情報設定用のクラス
    /// </summary>
    [Serializable]
    public class CombinedConfigData : ICloneable
    {
        /// <summary>
        ///     最新のバージョン
        /// </summary>
        public const Int32 VERSION = 1;

        /// <summary>
        /// Written as an XML attribute; when the attribute is absent on load, the value set by the
        /// default constructor (VERSION, currently 1) remains.
        /// </summary>
        [XmlAttribute("Version")] 
        public Int32 Version { get; set; }

        public DataHelper.ConnectionInfo ConnectionInfo { get; set; }
        public EnumIntegratedLCModel Model { get; set; }
        public string ModelName { get; set; }
        public string SerialNumber { get; set; }
        public string ROMVersion { get; set; }
        public string UnitID { get; set; }

        public EnumPressureUnit PressureUnit { get; set; }

        // internal
        internal Int32 PressureUnitValue
        {
            get { return (Int32)PressureUnit; }
            // An integer not defined in EnumPressureUnit is ignored, so PressureUnit keeps its
            // previous value instead of holding an out-of-range enum.
            set
            {
                if (Enum.IsDefined(typeof(EnumPressureUnit), value))
                {
                    PressureUnit = (EnumPressureUnit)value;
                }
            }
        }

        // コンフィギュレーション用データが有るかどうかを取得する
        public Boolean HasDeviceConfig { get; set; }

        // xmlエレメント部分用
        [XmlElement("ModuleConfig")]
        public List<CombinedModuleConfigData> ModuleConfigDataList { get; set; }

        #region ICloneable メンバ

        /// <summary>
        /// Delegates to the copy constructor, so the result shares no ConnectionInfo or module
        /// entry objects with this instance.
        /// </summary>
        public object Clone()
        {
            return new CombinedConfigData(this);
        }

        #endregion

        /// <summary>
        ///     コンストラクタです
        /// </summary>
        public CombinedConfigData()
        {
            // Strings start empty and the list starts empty rather than null; Model and
            // HasDeviceConfig keep their type defaults.
            Version = VERSION;
            ConnectionInfo = new DataHelper.ConnectionInfo();
            ModelName = String.Empty;
            SerialNumber = String.Empty;
            ROMVersion = String.Empty;
            UnitID = String.Empty;
            PressureUnit = EnumPressureUnit.Unit_kgf;
            ModuleConfigDataList = new List<CombinedModuleConfigData>();
        }

        /// <summary>
        ///     コンストラクタです
        /// </summary>
        /// <param name="obj"><see cref="CombinedConfigData" />のオブジェクト</param>
        protected CombinedConfigData(CombinedConfigData obj)
        {
            Version = obj.Version;

            // This constructor does not chain to the default one, so a null source ConnectionInfo
            // leaves the copy's ConnectionInfo null too.
            if (obj.ConnectionInfo != null)
            {
                ConnectionInfo = (DataHelper.ConnectionInfo)((ICloneable)obj.ConnectionInfo).Clone();
            }

            Model = obj.Model;
            ModelName = obj.ModelName;
            SerialNumber = obj.SerialNumber;
            ROMVersion = obj.ROMVersion;
            UnitID = obj.UnitID;
            PressureUnitValue = obj.PressureUnitValue;
            HasDeviceConfig = obj.HasDeviceConfig;

            // Each entry is cloned in order, and null entries are kept as null, so the copy has
            // the same count and positions as the source; a null source list stays null.
            if (obj.ModuleConfigDataList != null)
            {
                ModuleConfigDataList = new List<CombinedModuleConfigData>();
                foreach (var m in obj.ModuleConfigDataList)
                {
                    if (m != null)
                    {
                        ModuleConfigDataList.Add((CombinedModuleConfigData)m.Clone());
                    }
                    else
                    {
                        ModuleConfigDataList.Add(null);
                    }
                }
            }
        }

        #region シリアライズ

        /// <summary>
        /// Built once per type and handed out through Serializer, avoiding a new serializer per
        /// call.
        /// </summary>
        private static readonly XmlSerializer _xmlSerializer = new Serializers.CombinedConfigData.CombinedConfigDataSerializer();
        internal static XmlSerializer Serializer => _xmlSerializer;

        #endregion
    }
}
