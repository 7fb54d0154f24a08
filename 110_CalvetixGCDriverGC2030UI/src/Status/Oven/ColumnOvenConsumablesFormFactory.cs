/*
 * Opens the consumables form for a column oven from a status button. The constructor keeps the ID
 * of the oven status's CRGOvenUsedTime item, and Create passes that ID into each new
 * ColumnOven_ConsumablesForm it builds, centred on its parent.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCUCDriver;
using Calvetix.GCGenericData;
using Calvetix.GCUCKeyValue;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030UI.Status.Oven;

namespace Calvetix.GCDriver.GC2030UI.Status.Oven
{
    /// <summary>
    /// 消耗材ボタンからフォームの起動
    /// </summary>
    public class ColumnOvenConsumablesFormFactory : ILaunchFormFactory
    {
        private string _crgCoolantId = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ovenStatusData"></param>
        public ColumnOvenConsumablesFormFactory(GCOvenStatus ovenStatusData)
        {
            // The ID is read once here, so forms created later get this ID even if ovenStatusData
            // changes.
            _crgCoolantId = ovenStatusData.CRGOvenUsedTime.GetID();
        }
        public string GetDisplayName()
        {
            return StatusUIResources.ConsumableReset;
        }
        public Form Create(IViewModelStruct rootViewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // Returns a new form on every call.
            return new ColumnOven_ConsumablesForm(rootViewModel, commandViewModel, _crgCoolantId) { StartPosition = FormStartPosition.CenterParent };
        }
    }
}
