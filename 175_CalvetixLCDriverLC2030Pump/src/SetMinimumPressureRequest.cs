/*
 * Holds the minimum pressure limit for the pump as one double, plus one shared XML serializer for
 * this request type.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.LC2030.Pump.Serializers.SetMinimumPressureRequest;

namespace Calvetix.LCDriver.LC2030.Pump
{
	[Serializable]
	public class SetMinimumPressureRequest
	{
		private static XmlSerializer _xmlSerializer;

		static SetMinimumPressureRequest()
		{
			_xmlSerializer = new SetMinimumPressureRequestSerializer();
		}

		public double MinimumPressureLimit { get; set; }

		/// <summary>
		/// Internal, so code inside this assembly reuses the one instance the static constructor
		/// created.
		/// </summary>
		internal static XmlSerializer Serializer
		{
			get
			{
				return _xmlSerializer;
			}
		}
	}
}
