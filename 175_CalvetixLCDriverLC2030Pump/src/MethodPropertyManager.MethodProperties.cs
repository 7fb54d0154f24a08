namespace Calvetix.LCDriver.LC2030.Pump
{
	public partial class MethodPropertyManager
	{
		/// <summary>
		/// Method property IDs used by direct control; each equals the MethodData property name
		/// and the key of its description in ValDat.PumpMethod.
		/// </summary>
		public static class MethodProperties
		{
			public const string OperationMode = "OperationMode";
			public const string Flow = "Flow";
			public const string PercentB = "PercentB";
			public const string PercentC = "PercentC";
			public const string PercentD = "PercentD";
			public const string MinimumPressureLimit = "MinimumPressureLimit";
			public const string MaximumPressureLimit = "MaximumPressureLimit";
			public const string MobilePhasePort = "MobilePhasePort";
			public const string PortA_ValvePosition = "PortA_ValvePosition";
			public const string PortB_ValvePosition = "PortB_ValvePosition";
			public const string PortC_ValvePosition = "PortC_ValvePosition";
			public const string PortD_ValvePosition = "PortD_ValvePosition";
			public const string Channel = "Channel";
		}
	}
}
