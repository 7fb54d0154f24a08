/*
 * Holds one read-only flag, set once by the constructor, that tells callers whether demo mode is
 * on.
 */
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.HS10CtrlNET
{
	/// <summary>
	/// ﾃﾞﾓﾓｰﾄﾞ設定値格納
	/// </summary>
	public class HS10DemoConfigData
	{

		/// <summary>
		/// デモﾓｰﾄﾞか
		/// </summary>
		public bool IsDemoMode { get; private set; }

		public HS10DemoConfigData(bool isDemoMode)
		{
			this.IsDemoMode = isDemoMode;
		}

	}
}
