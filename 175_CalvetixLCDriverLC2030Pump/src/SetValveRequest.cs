/*
 * Carries a valve setting as five strings: the mobile phase port and a position for each of ports
 * A to D, with one shared XML serializer.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.LC2030.Pump.Serializers.SetValveRequest;

namespace Calvetix.LCDriver.LC2030.Pump
{
	/// <summary>
	/// Defines the objects/methods used with XML serialization of the SetValve command.
	/// </summary>
	[Serializable]
	public class SetValveRequest
	{
		private static XmlSerializer _xmlSerializer;

		static SetValveRequest()
		{
			// Created once, when the type is first used, and returned by every Serializer read.
			_xmlSerializer = new SetValveRequestSerializer();
		}

		public string MobilePhasePort { get; set; }
		public string PortA_ValvePosition { get; set; }
		public string PortB_ValvePosition { get; set; }
		public string PortC_ValvePosition { get; set; }
		public string PortD_ValvePosition { get; set; }

		internal static XmlSerializer Serializer
		{
			get
			{
				return _xmlSerializer;
			}
		}
	}
}
