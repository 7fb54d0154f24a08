/*
 * Periodically refreshes the status properties that ask to be monitored. The constructor keeps
 * only properties whose NeedMonitoring returns true. UpdateStatus then either updates all of them
 * or none of them. Disconnect notices go only to the kept properties that implement
 * ICMPropertyActionOnConnect.
 */
using System.Collections.Generic;
using System.Linq;

using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	/// <summary>
	/// Chromeleonで使用するステータス監視クラス
	/// </summary>
	public class CMStatusControl : IStatusControl
	{
		#region フィールド

		private UnifiedControlState _controlState;
		private List<ICMProperty> _statusProperties = new List<ICMProperty>();

		#endregion

		#region コンストラクタ

		public CMStatusControl(List<ICMProperty> properties, UnifiedControlState controlState)
		{
			// The filter runs once here, so a property whose NeedMonitoring result changes later
			// is not picked up.
			_statusProperties = properties.Where(one => one.NeedMonitoring()).ToList();
			_controlState = controlState;
		}
		#endregion

		#region IStatusControl メンバ

		public void UpdateStatus()
		{
			// If any monitored property that reports initialization is not yet initialized, the
			// whole update round is skipped, not just that property. Properties that don't
			// implement ICMSymbolInitialize never block the round.
			if (_statusProperties.OfType<ICMSymbolInitialize>().Any(one => one.IsInitialized() == false))
			{
				return;
			}

			_statusProperties.ForEach(one =>
				{
					one.Update();
				});
		}
		#endregion

		#region インターフェース実装　IStatusControl メンバ

		public void NotifyDisconnected()
		{
			// Only monitored properties are notified; properties dropped by the constructor filter
			// never hear about a disconnect.
			var actions = _statusProperties.OfType<ICMPropertyActionOnConnect>();
			foreach (var action in actions)
			{
				action.NotifyDisconnected();
			}
		}
		#endregion

	}
}
