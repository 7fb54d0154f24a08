using System;

namespace Calvetix.GCDriver.HS10CtrlNET
{
	/// <summary>
	/// サンプリングログが生成された時のイベントデータ
	/// </summary>
	public class SamplingLogCreatedEventArgs : EventArgs
	{
		/// <summary>
		/// サンプリングログのDBにおける行番号
		/// </summary>
		public uint RowNumber { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="rowNumber"></param>
		public SamplingLogCreatedEventArgs(uint rowNumber)
		{
			// Holds only the row number; the log itself is not carried.
			this.RowNumber = rowNumber;
		}
	}
}
