/*
 * Keeps three consumable usage counters of the HS10 as generic integer data items and refreshes
 * them from a status snapshot. The constructor registers the record under DATA_ID and builds the
 * counters, each starting at 0 with a range of 0 to 999999. UpdateByStatus then copies each
 * counter from status.CounterStatus.
 */
using System;

using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS10Status{
	public class HS10Consumables:StructDataBase<HS10Consumables>{
		public static readonly string DATA_ID = "HS10Consumables";

		/// <summary>
		/// ６方弁Ｖ１通過回数
		/// </summary>
		public IntData SixValveV1Count { get; private set; }

		/// <summary>
		/// 針部品の寿命　すなわちサンプリング回数（Ｖ２âＮＥＥＤＬＥ）
		/// </summary>
		public IntData NeedleCount { get; private set; }

		/// <summary>
		/// ループ部品交換のための残りの通過回数（Ｖ２âＬＯＯＰ）
		/// </summary>
		public IntData LoopUnitCount { get; private set; }

		public HS10Consumables()
			: base(DATA_ID, StatusResource.HS10Consumables, true, false){
			// The counter properties stay null until Initialize runs, so UpdateByStatus depends on
			// this call.
			Initialize();
		}
		private void Initialize(){
			SixValveV1Count = new IntData("SixValveV1Count", StatusResource.SixValveV1Count, 0, string.Empty, 0, 999999, 1, true, true);
			NeedleCount = new IntData("NeedleCount", StatusResource.NeedleCount, 0, string.Empty, 0, 999999, 1, true, true);
			LoopUnitCount = new IntData("LoopUnitCount", StatusResource.LoopUnitCount, 0, string.Empty, 0, 999999, 1, true, true);
		}
		public void UpdateByStatus(HS10Definitions.HS10Status status){
			// Convert.ToInt32 throws OverflowException if a device counter value lies outside the
			// int range.
			SixValveV1Count.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.V1Count));
			NeedleCount.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.NeedleCount));
			LoopUnitCount.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.LoopCount));
		}
	}
}
