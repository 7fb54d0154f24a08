/*
 * Holds one oven method's settings (model, configuration XML, temperature control, valve position
 * and a time program) as an XML-serializable object whose root element is CombinedOvenMethod.
 * Clone goes through the protected copy constructor, which copies the scalar values and clones
 * each time program entry separately. One XmlSerializer is built in the static constructor and
 * handed out through Serializer.
 */
using System;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Oven
{
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using Serializers.MethodData;

	[Serializable]
	[XmlRoot("CombinedOvenMethod")]
	public class MethodData : ICloneable
	{
		public const int VERSION = 1;

		private static XmlSerializer _xmlSerializer;
		
		/// <summary>
		/// MethodDataクラスのコンストラクタです。
		/// </summary>
		public MethodData()
		{
			this.Version = VERSION;
			// ↓必須項目で削除不可
			this.Type = EnumComponentID.IntegratedLC;

			// Starts with an empty list, whereas the copy constructor leaves TimeProgram null when
			// the source list is null.
			this.TimeProgram = new List<TimeProgramData>();
		}

		/// <summary>
		/// MethodDataクラスのコンストラクタです。
		/// </summary>
		/// <param name="obj">MethodDataクラスのインスタンス</param>
		protected MethodData(MethodData obj)
		{
			this.Version = obj.Version;
			this.Type = obj.Type;
			this.Model = obj.Model;
			this.ConfigurationXml = obj.ConfigurationXml;
			this.UseTemperatureControl = obj.UseTemperatureControl;
			this.Temperature = obj.Temperature;
			this.MaximumTemperatureLimit = obj.MaximumTemperatureLimit;
			this.ValvePosition = obj.ValvePosition;

			if (obj.TimeProgram != null)
			{
				this.TimeProgram = new List<TimeProgramData>();

				foreach (TimeProgramData data in obj.TimeProgram)
				{
					// Null entries are kept as null so the copy has the same count and order as
					// the source.
					if (data != null)
					{
						this.TimeProgram.Add((TimeProgramData)data.Clone());
					}
					else
					{
						this.TimeProgram.Add(null);
					}
				}
			}

		}

		[XmlAttribute("Version")]
		public int Version { get; set; }
		public EnumComponentID Type { get; set; }
		public EnumIntegratedLCModel Model { get; set; }
		public string ConfigurationXml { get; set; }
		
		public bool UseTemperatureControl { get; set; }
		public double Temperature { get; set; }
		public double MaximumTemperatureLimit { get; set; }
		
		public List<TimeProgramData> TimeProgram { get; set; }
		/// <summary>
		///  コピーメソッドです。
		/// </summary>
		/// <returns>本インスタンスのコピーを返します。</returns>
		public object Clone()
		{
			return new MethodData(this);
		}

		public enum EnumValvePosition : int
		{
			Position_0		= 0,
			Position_1		= 1,
			Position_2		= 2,
			Position_3		= 3,
			Position_4		= 4,
			Position_5		= 5,
			Position_6		= 6,
		}

		public EnumValvePosition ValvePosition { get; set; }

		/// <summary>
		/// Left out of the XML because ValvePosition already carries the value; this is an integer
		/// view of that property.
		/// </summary>
		[XmlIgnore]
		public int ValvePositionValue
		{
			get { return (int)ValvePosition; }
			set
			{
				// Values outside 0 to 6 are ignored, so setting 7 leaves the previous position in
				// place.
				if (Enum.IsDefined(typeof(EnumValvePosition), value))
				{
					ValvePosition = (EnumValvePosition)value;
				}
			}
		}

		internal static XmlSerializer Serializer
		{
			get { return _xmlSerializer; }
		}

		static MethodData()
		{
			_xmlSerializer = new MethodDataSerializer();
		}
	}
}
