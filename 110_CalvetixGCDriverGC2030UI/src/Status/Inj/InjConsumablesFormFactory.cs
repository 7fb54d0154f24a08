/*
 * Supplies the explorer-bar entry and the form for resetting injector consumable counts. The
 * constructor reads the status IDs of the septum and insert counters and keeps them with the port
 * identifier, so the status object itself is not held. Each Create call builds a new consumables
 * form from these stored values and the view models passed in. It then sets the form to open
 * centred on its parent.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using System.Windows.Forms;
using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.GC2030Status;

namespace Calvetix.GCDriver.GC2030UI.Status.Inj
{
    /// <summary>
    /// 消耗品管理リセットフォーム起動処理を提供します。
    /// </summary>
    public class InjConsumablesFormFactory : ILaunchFormFactory
    {
        /// <summary>
        /// Septumの消耗品管理データのIDキー
        /// </summary>
        private string _septumUsedId = string.Empty;

        /// <summary>
        /// 注入口ライナーの消耗品管理データのIDキー
        /// </summary>
        private string _insertUsedId = string.Empty;

        /// <summary>
        /// 注入口番号
        /// </summary>
        private string _injPort = string.Empty;

        /// <summary>
        /// InjConsumablesFormFactory クラスの新しいインスタンスを生成します。
        /// </summary>
        /// <param name="injStatusData">INJの状態データ</param>
        public InjConsumablesFormFactory(InjStatus injStatusData, string injPort)
        {
            // Only the counter IDs are kept. A null injStatusData throws here, before any field is
            // set from it.
            _septumUsedId = injStatusData.SeptumCount.GetID();
            _insertUsedId = injStatusData.InsertCount.GetID();
            // The port is stored as given and passed unchanged to every form this factory creates.
            _injPort = injPort;
        }

        #region ILaunchFormFactory メンバ

        /// <summary>
        /// ExplrorerBarのアイテム名を返却します。
        /// </summary>
        /// <returns>ExplrorerBarのアイテム名</returns>
        public string GetDisplayName()
        {
            // The display name comes from the resource class and does not depend on the port.
            return StatusUIResources.ConsumableReset;
        }

        /// <summary>
        /// FormのStatusUIを生成します。
        /// </summary>
        /// <param name="rootViewModel">ViewModelツリーのルートノード</param>
        /// <param name="commandViewModel">コマンド実行UIのViewModel</param>
        /// <returns>消耗品管理リセットフォーム</returns>
        public Form Create(IViewModelStruct rootViewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // A new form is built on every call and the factory keeps no reference to it, so the
            // caller handles showing and disposing it.
            Form injConsumablesForm = new InjStatusUI_ConsumablesForm(rootViewModel, commandViewModel, _septumUsedId, _insertUsedId, _injPort);
            // CenterParent takes effect when the form is shown with an owner, as with
            // ShowDialog(owner).
            injConsumablesForm.StartPosition = FormStartPosition.CenterParent;
            return injConsumablesForm;
        }

        #endregion
    }
}
