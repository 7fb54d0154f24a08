namespace Calvetix.LCDriver.LC2030.Pump
{
	/// <summary>
	/// Resource IDs the host passes to the control interface (the same "method" ID the LC base
	/// request handler treats as the method resource).
	/// </summary>
	internal static class UCResourcesNames
	{
		public const string MethodID = "method";
	}
}
