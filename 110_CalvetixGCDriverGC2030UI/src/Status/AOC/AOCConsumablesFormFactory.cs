/*
 * Builds the consumables reset form for an AOC status. The constructor captures the syringe count
 * item's ID and the type string. Create passes both, with the view models it receives, to a new
 * AocStatusUI_ConsumablesForm centred on its parent.
 */
using System.Windows.Forms;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.GC2030Status;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030UI.Status.AOC
{
    /// <summary>
    /// 消耗品管理設定画面
    /// </summary>
    public class AOCConsumablesFormFactory : ILaunchFormFactory
    {
        private string _syringeUsedCountId = string.Empty;
        private string _aocType = string.Empty;

        public AOCConsumablesFormFactory(AOCStatus aocStatus, string aocType)
        {
            // Only the ID is kept, not the AOCStatus object, so every form from this factory gets
            // the ID read here.
            _syringeUsedCountId = aocStatus.SyringeCount.GetID();
            _aocType = aocType;
        }

        #region ILaunchFormFactory メンバ

        public string GetDisplayName()
        {
            return StatusUIResources.ConsumableReset;
        }

        public Form Create(Calvetix.GCGenericUI.IViewModelStruct rootViewModel, List<IDirectControlViewModel> commandViewModel)
        {
            return new AocStatusUI_ConsumablesForm(rootViewModel, commandViewModel, _syringeUsedCountId, _aocType) { StartPosition = FormStartPosition.CenterParent };
        }

        #endregion
    }
}
