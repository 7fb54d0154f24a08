/*
 * Holds one status snapshot of the fluorescence detector module as plain settable values: lamp,
 * wavelength settings, energies, gain, cell temperature, Xe lamp counters and four signal values.
 * It is XML-serialized under the root element FldStatus through one serializer instance that the
 * whole class shares. Clone gives an independent copy of every property declared here, because
 * each one is a value type.
 */
using System;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.FLD.Serializers.StatusData;

using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.CommonData;

namespace Calvetix.LCDriver.CBM20A.FLD
{
	/// <summary>
	/// Instances are written and read as XML elements named FldStatus rather than StatusData.
	/// </summary>
	[Serializable]
	[XmlRoot("FldStatus")]
	public class StatusData : UCStatusDataBase, System.ICloneable
	{

		#region プロパティ
		public bool DataAcquisition { get; set; }
		public int Lamp { get; set; }
		public int WavelengthMode { get; set; }
		public bool EmissionWavelength1_ZeroOrder { get; set; }
		public double ExcitationWavelength1 { get; set; }
		public double EmissionWavelength1 { get; set; }
		public double ExcitationWavelength2 { get; set; }
		public double EmissionWavelength2 { get; set; }
		public double ExcitationWavelength3 { get; set; }
		public double EmissionWavelength3 { get; set; }
		public double ExcitationWavelength4 { get; set; }
		public double EmissionWavelength4 { get; set; }
		public double SampleEnergy { get; set; }
		public double ReferenceEnergy { get; set; }
		public int Response { get; set; }
		public int Gain { get; set; }
		public int Sensitivity { get; set; }
		public bool UseTemperatureControl { get; set; }
		public double CellTemperature_Actual { get; set; }
		public double CellTemperature { get; set; }

		public int XeLampIgnitionCount { get; set; }
		public int XeLampOperatingTime { get; set; }
		#endregion

		#region インターフェース
		public double Signal1 { get; set; }
		public double Signal2 { get; set; }
		public double Signal3 { get; set; }
		public double Signal4 { get; set; }

		/// <summary>
		/// MemberwiseClone makes a shallow copy, which is enough for the bool, int and double
		/// properties declared in this class.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
		#endregion

		#region データメンバ
		/// <summary>
		/// One serializer is shared by every instance and is created once, in the static
		/// constructor.
		/// </summary>
		private static System.Xml.Serialization.XmlSerializer _xmlSerializer;

		#endregion

		#region プロパティ(非データメンバ)
		internal static System.Xml.Serialization.XmlSerializer Serializer
		{
			get { return _xmlSerializer; }
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// Runs once, before the class is first used, so Serializer is never read before it is
		/// assigned.
		/// </summary>
		static StatusData()
		{
			_xmlSerializer = new StatusDataSerializer();
		}
		#endregion
	}
}
