using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.LC2030.Pump.Serializers.SetConcRequest;

namespace Calvetix.LCDriver.LC2030.Pump
{
	/// <summary>
	/// A request to set the solvent component concentration in percent.
	/// </summary>
	[Serializable]
	public class SetConcRequest
	{
		private static XmlSerializer _xmlSerializer;

		/// <summary>
		/// Built once, when the type is first used, and shared by every instance, so callers never
		/// construct their own serializer.
		/// </summary>
		static SetConcRequest()
		{
			_xmlSerializer = new SetConcRequestSerializer();
		}

		/// <summary>
		/// Only components B, C and D are carried; the message has no field for component A.
		/// </summary>
		public double PercentB { get; set; }
		public double PercentC { get; set; }
		public double PercentD { get; set; }

		internal static XmlSerializer Serializer
		{
			get
			{
				return _xmlSerializer;
			}
		}
	}
}
