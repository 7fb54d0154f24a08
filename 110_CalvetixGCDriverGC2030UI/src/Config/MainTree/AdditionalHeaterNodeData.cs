/*
 * Represents one additional-heater node in the configuration tree, tied to a heater port. Create
 * resolves the port to a heater module configuration. It builds a node only when that module has a
 * name entry and its purpose entry equals AddHeater; otherwise it returns null. The node number
 * and key come from the port, and the node text comes from the module name. ShowProperty edits the
 * module in a dialog guarded by a view-model snapshot, AddLineData and RemoveLineData switch the
 * module's Use flag, and SetNodeText rereads the name. Module lookup goes through the static
 * _argInfo, so Create must have run before any of these.
 */
using System.Windows.Forms;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// Additional Heaterツリーノードデータクラスです。
    /// </summary>
    public class AdditionalHeaterNodeData : ConfigTreeNodeDataBase, IConfigTreeNodeData
    {
        /// <summary>
        /// Written only through the Port setter, which keeps NodeNumber in step with it.
        /// </summary>
        private HeaterPort _port;
        /// <summary>
        /// This field is static, so it holds the argument from the most recent Create call; Create
        /// and GetHeaterModuleConfig read it. ShowProperty, AddLineData, RemoveLineData and
        /// SetNodeText use each node's own ArgInfo.
        /// </summary>
        private static ConfigTreeArgument _argInfo;

        #region フィールド

        /// <summary>
        /// Base of the node number; the Port setter adds the port's integer value to it.
        /// </summary>
        private static readonly long NODENUMBER = 400;

        #endregion

        #region プロパティ

        /// <summary>
        /// ポート
        /// </summary>
        public HeaterPort Port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
                // For example, a port whose integer value is 3 gives node number 403, and
                // GetNodeOrder returns that value as the node's tree order.
                NodeNumber = NODENUMBER + (int)_port;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Additional Heaterツリーノードデータクラス コンストラクタです。
        /// </summary>
        private AdditionalHeaterNodeData(ConfigTreeArgument argInfo, string key, string text, bool movable, long number)
            : base(argInfo, key, text, movable, number)
        {
            // This runs after the base constructor has taken NODENUMBER, so it resets NodeNumber
            // to 400 plus the default port's value; Create's initializer then sets the real port
            // and recomputes the number.
            this.Port = default(HeaterPort);

            this.NodeType = ConfigTreeNodeType.AdditionalHeater;
        }

        /// <summary>
        /// Additional Heaterツリーノードデータ生成メソッドです。
        /// </summary>
        /// <param name="argInfo">引数情報</param>
        /// <param name="port">ポート</param>
        /// <returns>生成したインスタンス</returns>
        public static AdditionalHeaterNodeData Create(ConfigTreeArgument argInfo, HeaterPort port)
        {
            // Must come before GetHeaterModuleConfig, which reads the configuration data from this
            // static field rather than from the argument.
            _argInfo = argInfo;

            // ヒーターモジュールの情報からモジュールの名称、用途を取得
            HeaterModuleConfig moduleConfig = GetHeaterModuleConfig(port);
            // Null for any port outside the eight mapped in GetHeaterModuleConfig.
            if (moduleConfig == null)
            {
                return null;
            }

            // モジュール名称を取得
            IViewModelString name = Service.Find(moduleConfig.Name.GetID(), argInfo.ConfigViewModel) as IViewModelString;
            if (name == null)
            {
                return null;
            }

            // モジュール用途を取得
            ViewModelEnum useType = Service.Find(moduleConfig.Purpose.GetID(), argInfo.ConfigViewModel) as ViewModelEnum;
            // The purpose is compared with the enum member's name as a string, so only a value
            // spelled exactly like AddHeater passes.
            if (useType == null || useType.Value != HeaterUseType.AddHeater.ToString())
            {
                // 用途が追加指定ではない、または、モジュールが見つからないため作成を中断
                return null;
            }

            // キー情報を取得
            var nodeKey = ConfigTreeNodeKeyCreator.GetChildNodeKey(port);

            // カラムヒーター情報は名称の表示を行う
            var nodeText = name.Value;
            // Every node built here is movable; the initializer then replaces the default port,
            // which also recomputes NodeNumber.
            return new AdditionalHeaterNodeData(argInfo, nodeKey, nodeText, true, NODENUMBER)
            {
                Port = port,
            };
        }

        /// <summary>
        /// ヒーターモジュール情報の取得
        /// </summary>
        /// <param name="port">ポート</param>
        /// <returns>ビューモデル</returns>
        private static HeaterModuleConfig GetHeaterModuleConfig(HeaterPort port)
        {
            // 指定ポートごとにビューモデルを取得
            HeaterModuleConfig heaterModuleConfig = null;
            // Each of the eight listed ports maps to its own heater entry; any other port falls
            // through to default and yields null.
            switch (port)
            {
                case HeaterPort.AUX3:
                    heaterModuleConfig = _argInfo.ConfigData.Modules.GCHeaters.HeaterAUX3;
                    break;
                case HeaterPort.AUX4:
                    heaterModuleConfig = _argInfo.ConfigData.Modules.GCHeaters.HeaterAUX4;
                    break;
                case HeaterPort.AUX5:
                    heaterModuleConfig = _argInfo.ConfigData.Modules.GCHeaters.HeaterAUX5;
                    break;
                case HeaterPort.DET1:
                    heaterModuleConfig = _argInfo.ConfigData.Modules.GCHeaters.HeaterDet1;
                    break;
                case HeaterPort.DET2:
                    heaterModuleConfig = _argInfo.ConfigData.Modules.GCHeaters.HeaterDet2;
                    break;
                case HeaterPort.INJ1:
                    heaterModuleConfig = _argInfo.ConfigData.Modules.GCHeaters.HeaterINJ1;
                    break;
                case HeaterPort.INJ2:
                    heaterModuleConfig = _argInfo.ConfigData.Modules.GCHeaters.HeaterINJ2;
                    break;
                case HeaterPort.SatelliteOven:
                    heaterModuleConfig = _argInfo.ConfigData.Modules.GCHeaters.HeaterSAT;
                    break;
                default:
                    break;
            }

            return heaterModuleConfig;
        }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// このツリーノードのプロパティ設定画面を表示します。
        /// </summary>
        /// <returns>追加、または削除された場合true</returns>
        public bool ShowProperty(bool readOnly)
        {
            bool isModified = false;

            // ダイアログコンテンツを作成
            AddHeaterUIContents content = new AddHeaterUIContents(this.Port);
            // The snapshot is taken before the dialog opens, so Cancel can undo every edit made
            // inside it.
            this.ArgInfo.ConfigViewModel.TakeSnapShot();
            content.UpdateUI(this.ArgInfo.ConfigViewModel);

            // ダイアログを生成
            using (GC2030DlgUI dialog = new GC2030DlgUI(content))
            {
                // Only OK can report a change; a result other than OK or Cancel returns false
                // without resetting to the snapshot.
                DialogResult result = dialog.ShowDialog();

                // ダイアログのキャンセルの場合はスナップショット状態へ戻す
                if (result == DialogResult.Cancel)
                {
                    this.ArgInfo.ConfigViewModel.ResetToSnapShot();
                }
                else if (result == DialogResult.OK)
                {
                    // OK returns true only when the view model reports unsaved changes.
                    isModified = this.ArgInfo.ConfigViewModel.IsDirty;
                }
            }

            return isModified;
        }

        /// <summary>
        /// 同じポートで生成したIConfigTreeNodeDataインスタンスを返します。
        /// </summary>
        public IConfigTreeNodeData Clone()
        {
            // Goes through Create, so it also replaces the static _argInfo, and it returns null if
            // the module's purpose is no longer AddHeater or its name entry is gone.
            return AdditionalHeaterNodeData.Create(this.ArgInfo, this.Port);
        }

        /// <summary>
        /// ツリー追加時のノードの序列を取得する。 
        /// </summary>
        /// <returns>対象の装置の項番</returns>
        public long GetNodeOrder()
        {
            return this.NodeNumber;
        }

        /// <summary>
        /// ツリーノードのキーを取得する。
        /// 重複防止のための識別キー。
        /// </summary>
        public string GetNodeKey()
        {
            return this.NodeKey;
        }

        /// <summary>
        /// ツリーノードに表示する文字列を取得する。
        /// 表示文字はIConfigTreeNodeDataインスタンスをセットする時にセットしておく。
        /// </summary>
        public string GetNodeText()
        {
            return NodeText;
        }

        /// <summary>
        /// ツリーノードのタイプを取得する。
        /// </summary>
        public ConfigTreeNodeType GetNodeType()
        {
            return NodeType;
        }

        /// <summary>
        /// ノードの移動が許可されているかどうかを取得する。
        /// </summary>
        /// <returns>移動可否</returns>
        public bool IsMovable()
        {
            return this.Movable;
        }

        /// <summary>
        /// ツリーノードがプロパティ設定を持つかどうかを取得する。
        /// </summary>
        public bool HasProperty
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// ラインデータを追加する
        /// </summary>
        public void AddLineData(int lineNo)
        {
            // Sets the module's Use flag to true; if the entry found is not a ViewModelBool,
            // nothing changes.
            var model = GetHeaterModuleConfig(_port);

            var workViewModel = Service.Find(model.Use.GetID(), this.ArgInfo.ConfigViewModel);
            var vmb = workViewModel as ViewModelBool;
            if (vmb != null)
            {
                vmb.Value = true;
            }
        }

        /// <summary>
        /// ラインデータを削除する
        /// </summary>
        public void RemoveLineData()
        {
            // Counterpart of AddLineData: sets the same Use flag back to false.
            var model = GetHeaterModuleConfig(_port);

            var workViewModel = Service.Find(model.Use.GetID(), this.ArgInfo.ConfigViewModel);
            var vmb = workViewModel as ViewModelBool;
            if (vmb != null)
            {
                vmb.Value = false;
            }
        }

        /// <summary>
        /// Refreshes the displayed text from the module's current name entry; if no string entry is
        /// found, the old text stays.
        /// </summary>
        public void SetNodeText()
        {
            // ヒーターモジュールの取得
            var heaterModuleConfig = GetHeaterModuleConfig(this.Port);

            // モジュール名称の取得
            var name = Service.Find(heaterModuleConfig.Name.GetID(), this.ArgInfo.ConfigViewModel) as IViewModelString;
            if (name != null)
            {
                this.NodeText = name.Value;
            }
        }

        #endregion
    }
}
