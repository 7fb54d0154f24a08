using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.LC2030.Pump.Serializers.SetFlowRequest;

namespace Calvetix.LCDriver.LC2030.Pump
{
	/// <summary>
	/// Defines the objects/methods used with XML serialization of the SetFlow command.
	/// </summary>
	[Serializable]
	public class SetFlowRequest
	{
		private static XmlSerializer _xmlSerializer;

		/// <summary>
		/// The pregenerated serializer is created once per type, on first use, and reused for every
		/// request.
		/// </summary>
		static SetFlowRequest()
		{
			_xmlSerializer = new SetFlowRequestSerializer();
		}

		public double FlowValue { get; set; }

		/// <summary>
		/// Internal, so only this assembly serializes these messages through it.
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
