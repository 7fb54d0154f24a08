/*
 * Holds the demo-mode settings, fixed at construction: whether demo mode is on, and the instrument
 * type, transfer line type, valve type and BCR setting that the simulated HS-20 reports.
 */
using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20CtrlNET
{
	/// <summary>
	/// ﾃﾞﾓﾓｰﾄﾞ設定値格納: whether to run the demo HS-20 and which model it plays
	/// </summary>
	public class HS20DemoConfigData
	{
		public bool IsDemoMode { get; private set; }

		public HS20InstType InstrumentType { get; private set; }

		public HS20TransferType TransferLineType { get; private set; }

		public HS20ValveType ValveType { get; private set; }

		public bool EnableBCR { get; private set; }

		public HS20DemoConfigData(bool isDemoMode, HS20InstType instrumentType, HS20TransferType transferLineType,
			HS20ValveType valveType, bool enableBCR)
		{
			this.IsDemoMode = isDemoMode;
			this.InstrumentType = instrumentType;
			this.TransferLineType = transferLineType;
			this.ValveType = valveType;
			this.EnableBCR = enableBCR;
		}
	}
}
