/*
 * Represents one autosampler node in the config tree, bound to an EAOCType device. Create builds
 * the key from the enum and takes the text from the resource string named after the device.
 * Setting DeviceID sets the node's order value. ShowProperty edits the shared config view model in
 * a dialog, restoring a snapshot on Cancel. AddLineData and RemoveLineData write the device's line
 * assignment into the view model of the module that GetTargetModule chooses from the device type.
 */
using System.Text;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// オートサンプラー用ノードクラス
    /// </summary>
    public class AutosamplerNodeData : ConfigTreeNodeDataBase, IConfigTreeNodeData
    {
        #region 定数

        /// <summary>
        /// ノード順番
        /// </summary>
        private static readonly long NODENUMBER = 100;

        #endregion

        #region プロパティ

        /// <summary>
        /// デバイスID
        /// </summary>
        private EAOCType _deviceId;
        public EAOCType DeviceID
        {
            get { return _deviceId; }
            set
            {
                _deviceId = value;
                // The order value is 100 plus the device's offset from AOC20i plus one. AOC20i
                // gives 101, and a device whose enum value is two above AOC20i gives 103.
                NodeNumber = NODENUMBER + ((int)_deviceId - (int)EAOCType.AOC20i + 1);
            }
        }

        #endregion

        #region ctor

        /// <summary>
        /// Private, so nodes only come from Create. The order value stays at the 100 passed in
        /// until Create's initializer sets DeviceID.
        /// </summary>
        private AutosamplerNodeData(ConfigTreeArgument argInfo, string key, string text, bool movable, long number)
            : base(argInfo, key, text, movable, number)
        {
            // Writes the field directly, skipping the setter, so NodeNumber is not changed here.
            this._deviceId = default(EAOCType);
            this.NodeType = ConfigTreeNodeType.Autosampler;
        }

        #endregion

        #region public static method

        /// <summary>
        /// Autosamplerノードデータ生成
        /// </summary>
        /// <param name="argInfo">引数情報</param>
        /// <param name="deviceId">デバイスID</param>
        /// <returns></returns>
        public static AutosamplerNodeData Create(ConfigTreeArgument argInfo, EAOCType deviceId)
        {
            // The key is the enum type name, a colon and the value name, for example
            // "EAOCType:AOC20i".
            string childNodeKey = ConfigTreeNodeKeyCreator.GetChildNodeKey(deviceId);
            // The node text is the resource string whose name is the device's enum name.
            string nodeText = argInfo.Resource.GetString(deviceId.ToString());

            return new AutosamplerNodeData(argInfo, childNodeKey, nodeText, true, NODENUMBER)
            {
                DeviceID = deviceId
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

            // Unlike the flow node, the UI contents here also get the shared config UI option.
            AutoSamplerUIContents autoSamplerUIContents = new AutoSamplerUIContents(_deviceId, ArgInfo.ConfigUIOption);

            // Snapshot before the dialog edits anything, so Cancel can restore this exact state.
            ArgInfo.ConfigViewModel.TakeSnapShot();
            autoSamplerUIContents.UpdateUI(ArgInfo.ConfigViewModel);

            using (GC2030DlgUI dlg = new GC2030DlgUI(autoSamplerUIContents))
            {
                DialogResult ret = dlg.ShowDialog();

                // Any result other than Cancel or OK keeps the edits and returns false.
                if (ret == DialogResult.Cancel)
                {
                    ArgInfo.ConfigViewModel.ResetToSnapShot();
                }
                else if (ret == DialogResult.OK)
                {
                    // Reports the whole view model's dirty state, including any earlier unsaved
                    // changes.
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
            // Builds a fresh node for the same device through Create, so its key, text and order
            // equal this node's.
            return AutosamplerNodeData.Create(ArgInfo, DeviceID);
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
        /// Puts the device on a line: the line view model gets the ELineNo name of lineNo, and the
        /// unit-type view model gets this device's name. A lineNo with no matching ELineNo member
        /// gives its digits as the string, because that is how enum ToString works.
        /// </summary>
        public void AddLineData(int lineNo)
        {
            // The module is chosen by device type; see GetTargetModule.
            AutoSamplerModuleConfig autoSamplerConfig = GetTargetModule();

            ViewModelEnum viewModelLineNo = ConfigTreeNodeDataBase.Service.Find(autoSamplerConfig.LineNo.GetID(),
                                          ArgInfo.ConfigViewModel) as ViewModelEnum;
            if (viewModelLineNo != null)
            {
                viewModelLineNo.Value = ((ELineNo)lineNo).ToString();
            }

            ViewModelEnum viewModelUnitType = ConfigTreeNodeDataBase.Service.Find(autoSamplerConfig.AOCInfo.UnitType.GetID(),
                                          ArgInfo.ConfigViewModel) as ViewModelEnum;

            if (viewModelUnitType != null)
            {
                viewModelUnitType.Value = _deviceId.ToString();
            }
        }

        /// <summary>
        /// Takes the device off its line by setting the line view model to NotInLine.
        /// </summary>
        public void RemoveLineData()
        {
            AutoSamplerModuleConfig autoSamplerConfig = GetTargetModule();

            ViewModelEnum viewModelLineNo = ConfigTreeNodeDataBase.Service.Find(autoSamplerConfig.LineNo.GetID(),
                                          ArgInfo.ConfigViewModel) as ViewModelEnum;
            if (viewModelLineNo != null)
            {
                // Removing a device takes it out of every line; the unit type set by AddLineData is
                // left unchanged.
                viewModelLineNo.Value = ELineNo.NotInLine.ToString();
            }
        }

        #endregion

        #region 使用していないメソッド

        /// <summary>
        /// Does nothing; the text set by Create from the resource stays as it is.
        /// </summary>
        public void SetNodeText()
        {

        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 対象のAutoSamplerModuleConfigを返す
        /// </summary>
        /// <returns></returns>
        private AutoSamplerModuleConfig GetTargetModule()
        {
            AutoSamplerModuleConfig targetModule = null;

            // Each of the four handled device types maps to its own module property; any other
            // value leaves the result null.
            switch (_deviceId)
            {
                case EAOCType.AOC20i:
                    targetModule = ArgInfo.ConfigData.Modules.GCAutoSamplers.AOC20i;
                    break;
                case EAOCType.AOC20is:
                    targetModule = ArgInfo.ConfigData.Modules.GCAutoSamplers.AOC20is;
                    break;
                case EAOCType.AOC20dMaster:
                    targetModule = ArgInfo.ConfigData.Modules.GCAutoSamplers.AOC20dM;
                    break;
                case EAOCType.AOC20dSlave:
                    targetModule = ArgInfo.ConfigData.Modules.GCAutoSamplers.AOC20dS;
                    break;
            }

            return targetModule;
        }

        #endregion
    }
}
