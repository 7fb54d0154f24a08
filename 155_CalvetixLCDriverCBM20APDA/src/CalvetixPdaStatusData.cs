/*
 * Wraps an optional StatusUI so the driver can push configuration and status XML to it and can
 * read its tab label as the device name.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.Logger;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CBM20A.PDA {
	/// <summary>
	/// ステータス情報
	/// </summary>
	public class CalvetixPdaStatusData {
		// 内部メンバ
		private StatusUI _statusUI;

		public StatusUI ModuleStatusUI {
			set { _statusUI = value;}
		}
		
		public string DeviceName {
			get {
				ITilePanelTile tile = _statusUI;	// インターフェース型で参照
				// The name is empty while no StatusUI is set.
				return (_statusUI != null) ? tile.GetTabLabel(false) : "";
			}
		}
		
		#region Driverから呼び出す処理
		
		// ◆ コンフィグレーション情報 変更通知
		internal void SetConfigSettings(string xmlConfigSettings) {
			if (null != _statusUI) {
				_statusUI.SetConfigSettings(xmlConfigSettings);
			}
		}
		
		// ◆ デバイスのステータス情報 変更通知
		internal void UpdateStatusUI(string xmlStatus) {
			// Unlike SetConfigSettings, this call has no null check, so ModuleStatusUI must be set
			// first.
			_statusUI.SetDeviceStatus(xmlStatus); // StatusUIにstatusDataを通知
		}
		#endregion

		#region コンストラクタ
		public CalvetixPdaStatusData() {
		}
		#endregion

	} // End of Class
} // End of Namespace
