/*
 * Represents one additional-flow node in the config tree, bound to a flow port. Create finds the
 * APC module config for the port and its name view model, and returns null unless that item exists
 * and is enabled and visible; the name becomes the node text. ShowProperty edits the shared config
 * view model in a dialog, rolling back on Cancel. AddLineData and RemoveLineData switch the
 * module's Use flag on or off. The Port setter keeps NodeNumber in step with the port, which sets
 * the node's place in drag-order checks.
 */
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// 追加圧力部用ノードクラス
    /// </summary>
    public class AdditionalFlowNodeData : ConfigTreeNodeDataBase, IConfigTreeNodeData
    {
        #region 定数

        /// <summary>
        /// ノード順番
        /// </summary>
        private static readonly long NODENUMBER = 500;

        #endregion

        #region プロパティ

        /// <summary>
        /// ポート番号
        /// </summary>
        private FlowPort_General _port;
        public FlowPort_General Port
        {
            get { return _port; }
            set
            {
                _port = value;
                // The order value is 500 plus the port's integer value, so a port whose value is 2
                // gives 502.
                NodeNumber = NODENUMBER + ((int)_port);
            }
        }

        #endregion

        #region ctor

        /// <summary>
        /// Private, so nodes only come from Create, which sets the real Port after this runs.
        /// </summary>
        private AdditionalFlowNodeData(ConfigTreeArgument argInfo, string key, string text, bool movable, long number)
            : base(argInfo, key, text, movable, number)
        {
            // Going through the setter sets NodeNumber to 500 + 0; the next lines then fix the
            // type and reset the order value to 500.
            this.Port = 0;
            this.NodeType = ConfigTreeNodeType.AdditionalFlow;
            this.NodeNumber= NODENUMBER;
        }

        #endregion

        #region public static method

        /// <summary>
        /// AdditionalFlowノードデータ生成
        /// </summary>
        /// <param name="argInfo">引数情報</param>
        /// <param name="port">デバイスポート</param>
        /// <returns></returns>
        public static AdditionalFlowNodeData Create(ConfigTreeArgument argInfo, FlowPort_General port)
        {
            // Uses the first APC config whose port matches; with no match there is no node.
            APCModuleConfig apcConfig =
                argInfo.ConfigData.Modules.GCAPCs.GetAPCConfigList().FirstOrDefault(n => n.Port.GetEnumValue() == port);

            if (apcConfig == null)
            {
                return null;
            }

            IViewModelString viewModelString
                = ConfigTreeNodeDataBase.Service.Find(apcConfig.Name.GetID(), argInfo.ConfigViewModel) as IViewModelString;

            // A name item that is missing, not a string item, disabled or hidden also means no
            // node.
            if (viewModelString == null || !viewModelString.Enabled || !viewModelString.Visible)
            {
                return null;
            }

            string childNodeKey = ConfigTreeNodeKeyCreator.GetChildNodeKey(port);

            string nodeText = viewModelString.Value;

            // The object initializer runs after the constructor, so this Port assignment sets the
            // final NodeNumber.
            return new AdditionalFlowNodeData(argInfo, childNodeKey, nodeText, true, NODENUMBER)
            {
                Port = port
            };
        }

        #endregion

        #region public method

        /// <summary>
        /// 設定画面を開く
        /// </summary>
        /// <param name="readOnly">ReadonlyフラグTrueで閲覧なし</param>
        /// <returns>dirty:True Clean:False</returns>
        public bool ShowProperty(bool readOnly)
        {
            bool isDirty = false;

            AddFlowUIContents addFlowUIContents = new AddFlowUIContents(Port);

            // The snapshot is taken before the dialog edits the view model, so Cancel can restore
            // exactly this state.
            ArgInfo.ConfigViewModel.TakeSnapShot();
            addFlowUIContents.UpdateUI(ArgInfo.ConfigViewModel);

            using (GC2030DlgUI dlg = new GC2030DlgUI(addFlowUIContents))
            {
                DialogResult ret = dlg.ShowDialog();

                // Any result other than Cancel or OK keeps the edits and returns false.
                if (ret == DialogResult.Cancel)
                {
                    ArgInfo.ConfigViewModel.ResetToSnapShot();
                }
                else if (ret == DialogResult.OK)
                {
                    // Reports the whole view model's dirty state, so earlier unsaved changes also
                    // count.
                    isDirty = ArgInfo.ConfigViewModel.IsDirty;
                }
            }
            return isDirty;
        }

        /// <summary>
        /// 追加クローン
        /// </summary>
        /// <returns>Key、順番をインクリメントしたクローン</returns>
        public IConfigTreeNodeData Clone()
        {
            // Builds a new node through Create for the same port, so its key and order match this
            // node's. It is null if the port's name item is no longer enabled and visible.
            return AdditionalFlowNodeData.Create(ArgInfo, Port);
        }

        /// <summary>
        /// ドラッグ後の順番整合性チェック用の値取得
        /// </summary>
        /// <returns></returns>
        public long GetNodeOrder()
        {
            return this.NodeNumber;
        }

        /// <summary>
        /// Keyの設定
        /// </summary>
        /// <returns>key</returns>
        public string GetNodeKey()
        {
            return this.NodeKey;
        }

        /// <summary>
        /// Textの設定
        /// </summary>
        /// <returns>text</returns>
        public string GetNodeText()
        {
            return this.NodeText;
        }

        /// <summary>
        /// ノードタイプを取得
        /// </summary>
        /// <returns>ノードタイプ</returns>
        public ConfigTreeNodeType GetNodeType()
        {
            return this.NodeType;
        }

        /// <summary>
        /// ノード移動可否を取得
        /// </summary>
        /// <returns></returns>
        public bool IsMovable()
        {
            return this.Movable;
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public bool HasProperty
        {
            get { return true; }
        }

        /// <summary>
        /// Marks the port's APC module as in use by setting its Use view model to true.
        /// </summary>
        public void AddLineData(int lineNo)
        {
            APCModuleConfig apcConfig =
                ArgInfo.ConfigData.Modules.GCAPCs.GetAPCConfigList().FirstOrDefault(n => n.Port.GetEnumValue() == _port);

            ViewModelBool viewModelUse = ConfigTreeNodeDataBase.Service.Find(apcConfig.Use.GetID(),
                                          ArgInfo.ConfigViewModel) as ViewModelBool;

            if (viewModelUse != null)
            {
                viewModelUse.Value = true;
            }
        }

        /// <summary>
        /// Mirror of AddLineData: sets the same Use view model to false.
        /// </summary>
        public void RemoveLineData()
        {
            APCModuleConfig apcConfig =
                ArgInfo.ConfigData.Modules.GCAPCs.GetAPCConfigList().FirstOrDefault(n => n.Port.GetEnumValue() == _port);

            ViewModelBool viewModelUse = ConfigTreeNodeDataBase.Service.Find(apcConfig.Use.GetID(),
                                          ArgInfo.ConfigViewModel) as ViewModelBool;

            if (viewModelUse != null)
            {
                viewModelUse.Value = false;
            }
        }

        #endregion

        #region 使用していないメソッド
               

        /// <summary>
        /// 名称の設定
        /// ※追加
        /// </summary>
        public void SetNodeText()
        {
            // Refreshes the node text from the current name view model; if that lookup is not a
            // string item, the old text stays.
            APCModuleConfig apcConfig =
                ArgInfo.ConfigData.Modules.GCAPCs.GetAPCConfigList().FirstOrDefault(n => n.Port.GetEnumValue() == _port);

            IViewModelString viewModelString
                = ConfigTreeNodeDataBase.Service.Find(apcConfig.Name.GetID(), ArgInfo.ConfigViewModel) as IViewModelString;
    
            if (viewModelString != null)
            {
                NodeText = viewModelString.Value;
            }
        }

        #endregion
    }
}
