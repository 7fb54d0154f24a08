/*
 * Registers the driver's generic items whenever the configuration changes. Base items are set up
 * first, then the system check UI item is stored in _genericItemDict under its ID. When the
 * non-interactive system check option is on, the do and cancel system check action items are
 * stored there too.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.PDA.Action;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.CBM20A.PDA {
	/// <summary>
	/// Driver Interface, CalvetixPDAGenericIF.
	/// </summary>
	public class CalvetixPDAGenericIF : GenericIF {

		// アクションアイテムをここに定義する
		private DoSystemCheckActionItem _actionItem_DoSystemCheck;
		private CancelSystemCheckActionItem _actionItem_CancelSystemCheck;
		
		// UIアイテムをここに定義する
		private SystemCheckUIItem _systemCheckItem;

		// コンストラクタの宣言
		public CalvetixPDAGenericIF() 
			: base() {
		}
		public CalvetixPDAGenericIF(bool isInternalUse) 
			: base(isInternalUse) {
		}

		// ◆ ConfigData変更通知。ConfigDataをセットした後、1回だけ呼ばれる。
		protected override void OnConfigDataChanged() {
			base.OnConfigDataChanged();
			
			// システムチェック(非対話アクション)
			if (OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled) {
				// Items are created once and reused, and assigning by ID replaces any earlier
				// entry instead of adding a duplicate.
				if (null == _actionItem_DoSystemCheck) {
					_actionItem_DoSystemCheck = new DoSystemCheckActionItem();
				}
				if (null == _actionItem_CancelSystemCheck) {
					_actionItem_CancelSystemCheck = new CancelSystemCheckActionItem();
				}
				_genericItemDict[_actionItem_DoSystemCheck.ID] = _actionItem_DoSystemCheck;
				_genericItemDict[_actionItem_CancelSystemCheck.ID] = _actionItem_CancelSystemCheck;
			}
			
			// システムチェック
			if (null == _systemCheckItem) {
				// The UI item is built from the _configData present when it is first created and
				// is kept after that.
				_systemCheckItem = new SystemCheckUIItem(_configData);
			}
			_genericItemDict[_systemCheckItem.ID] = _systemCheckItem;
		}

	} // End of interface class
} // End of Namespace
