/*
 * Holds the maximum pressure limit for the pump as one double, plus one shared XML serializer for
 * this request.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.LC2030.Pump.Serializers.SetMaximumPressureRequest;

namespace Calvetix.LCDriver.LC2030.Pump
{
	[Serializable]
	public class SetMaximumPressureRequest
	{
		private static XmlSerializer _xmlSerializer;

		static SetMaximumPressureRequest()
		{
			// Built once per type, so every Serializer read returns this same instance.
			_xmlSerializer = new SetMaximumPressureRequestSerializer();
		}

		public double MaximumPressureLimit { get; set; }

		internal static XmlSerializer Serializer
		{
			get
			{
				return _xmlSerializer;
			}
		}
	}
}
