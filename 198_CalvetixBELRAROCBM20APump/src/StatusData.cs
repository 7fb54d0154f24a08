/*
 * Holds a pump status snapshot that serializes under the XML root "PumpStatus": flow, gradient
 * percentages and curves, pressure limits and units, plus a per-module array sized to MAX_MODULES.
 * Both the default constructor and the copy constructor leave that array with three non-null
 * entries. Clone goes through the protected copy constructor. One StatusDataSerializer instance,
 * created in the static constructor, is returned both by the static Serializer property and by
 * GetSerializer.
 */
using System;

using Calvetix.BELRARO.DataHelper;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.Pump.Serializers.StatusData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    [XmlRoot("PumpStatus")]
    [Serializable]
    public class StatusData: RCStatusDataBase, ISerializableData, ICloneable
    {
        #region Members
        /// <summary>
        /// マルチビスポンプ (35) は、モジュールを３つまで含む
        /// </summary>
        private const int MAX_MODULES = 3;
        #endregion

        #region Properties

        public bool KeyLock { get; set; }
        public double Flow { get; set; }
        public double PercentB { get; set; }
        public double PercentC { get; set; }
        public double PercentD { get; set; }
        public int CurveB { get; set; }
        public int CurveC { get; set; }
        public int CurveD { get; set; }
        public double MinimumPressureLimit { get; set; }
        public double MaximumPressureLimit { get; set; }
        public bool UseCompressibilitySetting { get; set; }
        public int PressureUnit { get; set; }

        /// <summary>
        /// Without a wrapper element, each array item is written as a repeated ModuleStatus element
        /// directly under PumpStatus.
        /// </summary>
        [XmlElement("ModuleStatus")]
        public ModuleStatusData[] ModuleStatusDataList
        {
            get;
            set;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Every slot gets a new ModuleStatusData, so code can index 0 to 2 on a fresh instance
        /// without null checks.
        /// </summary>
        public StatusData():base()
        {
            ModuleStatusDataList = new ModuleStatusData[MAX_MODULES];
            for (int i = 0; i < MAX_MODULES; ++i)
            {
                ModuleStatusDataList[i] = new ModuleStatusData();
            }
        }

        /// <summary>
        /// Makes a deep copy of the module entries, so changing a clone does not affect the source.
        /// The copy always has MAX_MODULES entries: slots beyond a shorter source array and null
        /// entries get fresh defaults. If the source array is null, so is the copy's array.
        /// </summary>
        protected StatusData(StatusData obj)
        {
            this.KeyLock = obj.KeyLock;
            this.Flow = obj.Flow;
            this.PercentB = obj.PercentB;
            this.PercentC = obj.PercentC;
            this.PercentD = obj.PercentD;
            this.CurveB = obj.CurveB;
            this.CurveC = obj.CurveC;
            this.CurveD = obj.CurveD;
            this.MinimumPressureLimit = obj.MinimumPressureLimit;
            this.MaximumPressureLimit = obj.MaximumPressureLimit;
            this.UseCompressibilitySetting = obj.UseCompressibilitySetting;
            this.PressureUnit = obj.PressureUnit;

            if (obj.ModuleStatusDataList != null)
            {
                ModuleStatusDataList = new ModuleStatusData[MAX_MODULES];
                for (int i = 0; i < MAX_MODULES; ++i)
                {
                    if (i < obj.ModuleStatusDataList.Length && obj.ModuleStatusDataList[i] != null)
                    {
                        ModuleStatusDataList[i] = (ModuleStatusData)obj.ModuleStatusDataList[i].Clone();
                    }
                    else
                    {
                        ModuleStatusDataList[i] = new ModuleStatusData();
                    }
                }
            }
        }

        #endregion

        #region ISerializableData メンバー

        private static XmlSerializer _xmlSerializer;

        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// A static constructor runs before any static member is first accessed or any instance is
        /// created, so Serializer never returns null.
        /// </summary>
        static StatusData()
        {
            _xmlSerializer = new StatusDataSerializer();
        }

        /// <summary>
        /// Returns the same shared instance as the static Serializer property, for callers that
        /// only hold an ISerializableData.
        /// </summary>
        public System.Xml.Serialization.XmlSerializer GetSerializer()
        {
            return _xmlSerializer;
        }

        #endregion

        #region ICloneable メンバー

        /// <summary>
        /// Returns a new StatusData built by the copy constructor. Callers receive an object and
        /// must cast it back.
        /// </summary>
        public object Clone()
        {
            return new StatusData(this);
        }

        #endregion
    }
}
