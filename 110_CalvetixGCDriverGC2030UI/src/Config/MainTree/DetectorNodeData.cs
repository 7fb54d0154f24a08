using System;
using Infragistics.Win.UltraWinTree;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// TreeViewのDetectorNodeを表すクラス
    /// </summary>
    public class DetectorNodeData : ConfigTreeNodeDataBase, IConfigTreeNodeData
    {
        /// <summary>TreeViewのノード番号</summary>
        private static readonly long NODENUMBER = 300;

        private DetNo _port;

        /// <summary>set/gets the port property.</summary>
        public DetNo Port
        {
            get { return _port; }
            set
            {
                _port = value;
                // The node number is derived from the port, so each detector sorts after the base
                // 300 by its port value; port 2 gives 302.
                this.NodeNumber = NODENUMBER + (int)_port;
            }
        }

        #region constructor

        private DetectorNodeData(ConfigTreeArgument argInfo, string key, string text, bool movable, long number)
            : base(argInfo, key, text, movable, number)
        {
            // Setting Port here also sets NodeNumber, overriding the number passed to the base
            // constructor until Create assigns the real port.
            this.Port = (DetNo)0;
            this.NodeType = ConfigTreeNodeType.Detector;
        }
        #endregion

        /// <summary>
        ///  create an instance of DetectorNodeData with argInfo an port member.
        /// </summary>
        /// <param name="argInfo">アプリケーション情報</param>
        /// <param name="port">detector port of the node</param>
        /// <returns></returns>
        public static DetectorNodeData Create(ConfigTreeArgument argInfo, DetNo port)
        {
            StringData detTypeData = argInfo.ConfigData.Modules.GCDets.GetModuleConfig(port).Name;
            IViewModelString detTypeViewModel = ConfigTreeNodeDataBase.Service.Find(detTypeData.GetID(), argInfo.ConfigViewModel) as IViewModelString;
            // Null is returned when no string view model matches the detector name, so callers of
            // Create and Clone must handle a null node.
            if (null == detTypeViewModel)
            {
                return null;
            }

            string nodeKey = ConfigTreeNodeKeyCreator.GetChildNodeKey(port);
            string nodeValue = detTypeViewModel.Value;

            // The base number is passed first; assigning Port on the next line replaces it with
            // the port-specific number.
            DetectorNodeData configNodeData = new DetectorNodeData(argInfo, nodeKey, nodeValue, true, NODENUMBER);
            configNodeData.Port = port;
            return configNodeData;
        }

        /// <summary>
        /// event and attached the prperty of selected node for DetectorNodeData's instance
        /// </summary>
        /// <param name="readOnly">property read only</param>
        /// <returns>property update flag</returns>
        public bool ShowProperty(bool readOnly)
        {
            bool updateFlag = false;
            DetUIContents detUiContents = new DetUIContents(this.Port);
            // The snapshot is taken before the dialog edits the view model so that Cancel can
            // restore every change made in it.
            this.ArgInfo.ConfigViewModel.TakeSnapShot();
            detUiContents.UpdateUI(this.ArgInfo.ConfigViewModel);
            using (GC2030DlgUI configDlg = new GC2030DlgUI(detUiContents))
            {
                System.Windows.Forms.DialogResult dr = configDlg.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.Cancel)
                {
                    this.ArgInfo.ConfigViewModel.ResetToSnapShot();
                }
                else if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // OK reports an update only when the view model is dirty, so confirming
                    // without changes returns false.
                    updateFlag = this.ArgInfo.ConfigViewModel.IsDirty;
                }
            }
            return updateFlag;
        }

        /// <summary>
        /// create an instance of UltraTreeNode with using TreeNodeCreator
        /// </summary>
        /// <param name="available">can use the GC device</param>
        /// <returns>UltraTreeNode</returns>
        public UltraTreeNode CreateNode(bool available)
        {
            return TreeNodeCreator.CreateByNodeData(this, available);
        }

        /// <summary>
        /// DetectorNodeData instance clone.
        /// </summary>
        /// <returns>NodeConfigData</returns>
        public IConfigTreeNodeData Clone()
        {
            // Cloning builds a fresh node from the current configuration, so the copy takes the
            // name now in the view model and may be null.
            return DetectorNodeData.Create(this.ArgInfo, this.Port);
        }

        /// <summary>
        /// get node number value
        /// </summary>
        /// <returns>node number</returns>
        public long GetNodeOrder()
        {
            return this.NodeNumber;
        }

        /// <summary>
        /// get node key
        /// </summary>
        /// <returns>TreeView node key</returns>
        public string GetNodeKey()
        {
            return NodeKey;
        }

        /// <summary>
        /// get GUI display name
        /// </summary>
        /// <returns>GUI display name</returns>
        public string GetNodeText()
        {
            return this.NodeText;
        }

        /// <summary>
        /// get the TreeView node type
        /// </summary>
        /// <returns>TreeView node type</returns>
        public ConfigTreeNodeType GetNodeType()
        {
            return this.NodeType;
        }

        /// <summary>
        /// node space move enable/disable member
        /// </summary>
        /// <returns>move value</returns>
        public bool IsMovable()
        {
            return this.Movable;
        }

        /// <summary>
        /// get the HasProperty member
        /// </summary>
        public bool HasProperty
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// detector vie model set to line number
        /// </summary>
        /// <param name="lineNo">add line member</param>
        public void AddLineData(int lineNo)
        {
            ViewModelEnum lineNoViewModel = ConfigTreeNodeDataBase.Service.Find(this.ArgInfo.ConfigData.Modules.GCDets.GetModuleConfig(_port).LineNo.GetID(), this.ArgInfo.ConfigViewModel) as ViewModelEnum;
            if (null != lineNoViewModel)
            {
                // The line number is stored as the name of the matching ELineNo member, so the
                // integer must map to a defined member or the raw number text is written.
                lineNoViewModel.Value = ((ELineNo)lineNo).ToString();
            }
        }

        /// <summary>
        /// detector vie model set to the removed line number
        /// </summary>
        public void RemoveLineData()
        {
            ViewModelEnum lineNoViewModel = ConfigTreeNodeDataBase.Service.Find(this.ArgInfo.ConfigData.Modules.GCDets.GetModuleConfig(_port).LineNo.GetID(), this.ArgInfo.ConfigViewModel) as ViewModelEnum;
            if (null != lineNoViewModel)
            {
                // Detaching writes the name of ELineNo value 0 rather than clearing the value.
                lineNoViewModel.Value = ((ELineNo)0).ToString();
            }
        }

        /// <summary>
        /// GC_DetXX_Name member to set the viewmodel
        /// </summary>
        public void SetNodeText()
        {
            IViewModelString nameViewModel = ConfigTreeNodeDataBase.Service.Find(this.ArgInfo.ConfigData.Modules.GCDets.GetModuleConfig(_port).Name.GetID(), this.ArgInfo.ConfigViewModel) as IViewModelString;
            if (null != nameViewModel)
            {
                // The node text is left unchanged when no name view model is found.
                this.NodeText = nameViewModel.Value;
            }
        }
    }
}
