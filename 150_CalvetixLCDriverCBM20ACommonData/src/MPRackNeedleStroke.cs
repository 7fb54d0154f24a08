using System;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.CommonData
{
    /// <summary>
    /// Define Data Struct to declare location congigureation(* Datasize should be minimum)
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlRoot("RackInfo")]
    public class RackInfoData
    {
        #region Mmebers
        /// <summary>
        /// Fixed at seven slots by the constructor; deserialization can replace it with an array of
        /// another length.
        /// </summary>
        MPRackNeedleStroke[] _needleStrokeData;

        /// <summary>
        /// XmlSerializer object
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;
        #endregion

        /// <summary>
        /// This property stores the needle stroke data structure.
        /// Each needle stroke data structure corresonds to the position value of 0 to 6.
        /// </summary>
        public MPRackNeedleStroke[] NeedleStrokeData
        {
            // Returns the stored array and not a copy.
            get { return _needleStrokeData; }
            // Null or any length is accepted without checks.
            set{_needleStrokeData = value;}
        }

        /// <summary>
        /// RackInfoData Class constructor
        /// </summary>
        public RackInfoData()
        {
            // Seven slots, one for each position 0 to 6, all starting out null.
            this._needleStrokeData = new MPRackNeedleStroke[7];
        }

        /// <summary>
        /// Gets the XmlSerializer object.
        /// </summary>
        public static System.Xml.Serialization.XmlSerializer Serializer
        {
            // Set once in the static constructor.
            get { return _xmlSerializer; }
        }

        static RackInfoData()
        {
            // A ready-made serializer type is used here.
            _xmlSerializer = new Serializers.RackInfoData.RackInfoDataSerializer();
        }
    }

    /// <summary>
    /// Define Data Struct to declare location congigureation(* Datasize should be minimum)
    /// </summary>
    public class MPRackNeedleStroke
    {
        #region Members
        /// <summary>
        /// Raw code with no enum check, unlike RackNeedleStroke.
        /// </summary>
        private int _rackCode;
        /// <summary>
        /// Stroke in millimetres, unchecked here.
        /// </summary>
        private int _needleStroke;
        /// <summary>
        /// Free text stored with the entry.
        /// </summary>
        private string _comment;
        #endregion

        #region Properties
        /// <summary>
        /// Plain storage; any int is accepted.
        /// </summary>
        public int RackCode { get { return _rackCode; } set { _rackCode = value; } }
        /// <summary>
        /// Plain storage; any int is accepted.
        /// </summary>
        public int NeedleStroke { get { return _needleStroke; } set { _needleStroke = value; } }
        /// <summary>
        /// May be null.
        /// </summary>
        public string Comment { get { return _comment; } set { _comment = value; } }
        #endregion
    }
}
