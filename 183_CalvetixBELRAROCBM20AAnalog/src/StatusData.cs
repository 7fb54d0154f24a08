/*
 * Holds analog status data that is serialized under the AnalogStatus root, adding DataAcquisition,
 * Signal and KeyLock to the fields of the base status class. One static StatusDataSerializer is
 * shared by every instance and returned by both Serializer and GetSerializer.
 */
using System;
using System.Xml.Serialization;

using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.Analog.Serializers.StatusData;

namespace Calvetix.BELRARO.CBM20A.Analog {
	[Serializable]
	[XmlRoot("AnalogStatus")]
	public class StatusData : RCStatusDataBase, ISerializableData, ICloneable{

        #region Serializer
        /// <summary>
        /// Created once for the type; Serializer and GetSerializer both return this same instance.
        /// </summary>
        static XmlSerializer _xmlSerializer = new StatusDataSerializer();
        public static XmlSerializer Serializer { get { return _xmlSerializer ; } }
		#endregion

		//***************************************************************************
		#region Properties
        public bool DataAcquisition { get; set; }
        public double  Signal { get; set; }
        public bool KeyLock { get; set; }
        #endregion

		//***************************************************************************
		#region Public methods
        //===========================================================================
        public XmlSerializer GetSerializer()
        {
            return _xmlSerializer;
        }
        #endregion

		//***************************************************************************
		#region ICloneable
        //===========================================================================
        /// <summary>
        /// タクローン（複製）を作成
        /// </summary>
        /// <returns>複製されたオブジェクト</returns>
        public Object Clone ()
		{
            // Shallow copy: the three properties here are value types and are copied, while any
            // reference fields are shared rather than duplicated.
            return MemberwiseClone ();
		}
		#endregion

	}
}
