using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// Main-tree grouping node for additional flow nodes. It passes add, remove, existence, count
    /// and enumeration of its children to the base collection. Its own node data is fixed: order 0,
    /// no property page, not movable, and Clone returns null. GetModuleCollection maps the children
    /// back to APC module configs by port.
    /// </summary>
    public class AdditionalFlowNodeDataCollection : ConfigTreeNodeDataCollectionBase, IConfigTreeNodeDataCollection, IConfigTreeNodeData, IEnumerable<IConfigTreeNodeData>
    {
        public AdditionalFlowNodeDataCollection(ConfigTreeArgument argInfo) : base(argInfo)
        {
            // The key comes from the AdditionalFlow parent category, and the caption comes from
            // the MainTreeNode_AddFlow resource string through argInfo.Resource.
            NodeKey = ConfigTreeNodeKeyCreator.GetParentNodeKey(ConfigTreeNodeKeyCreator.NodeKeyCategory.AdditionalFlow);
            NodeText = argInfo.Resource.GetString("MainTreeNode_AddFlow");
        }

        #region IConfigTreeNodeDataCollection メンバ

        /// <summary>
        /// The createClone flag is passed to the base unchanged.
        /// </summary>
        public void AddChild(IConfigTreeNodeData childNode, bool createClone)
        {
            AppendChildNodeData(childNode, createClone);
        }

        public void RemoveChild(IConfigTreeNodeData childNode)
        {
            RemoveChildNodeData(childNode);
        }

        public bool IsCanAddChild(IConfigTreeNodeData childNode)
        {
            return IsCanAppendChildNodeData(childNode);
        }

        public bool IsExistChild(IConfigTreeNodeData childNode)
        {
            return IsExistChildNodeData(childNode);
        }

        /// <summary>
        /// This counts only the children of the same type as childNode.
        /// </summary>
        public int GetNodeCount(IConfigTreeNodeData childNode)
        {
            return GetNodeCountOfSameType(childNode);
        }

        #endregion

        #region IEnumerable メンバ

        public IEnumerator<IConfigTreeNodeData> GetEnumerator()
        {
            return GetEnumeratorChildNode();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumeratorChildNode();
        }
 
        #endregion

        #region IConfigTreeNodeData メンバ

        /// <summary>
        /// Returns false regardless of readOnly, so no property view is shown for this grouping
        /// node.
        /// </summary>
        public bool ShowProperty(bool readOnly)
        {
            return false;
        }

        /// <summary>
        /// Returns null, so callers never get a copy of this grouping node.
        /// </summary>
        public IConfigTreeNodeData Clone()
        {
            return null;
        }

        #endregion

        #region 制御用データ

        public long GetNodeOrder()
        {
            return 0;
        }

        public string GetNodeKey()
        {
            return NodeKey;
        }

        public string GetNodeText()
        {
            return NodeText;
        }

        public ConfigTreeNodeType GetNodeType()
        {
            return ConfigTreeNodeType.AdditionalFlow;
        }

        public bool IsMovable()
        {
            return false;
        }
        #endregion

        public bool HasProperty
        {
            get { return false; }
        }

        public void AddLineData(int lineNo)
        {
        }

        public void RemoveLineData()
        {
        }

        public void SetNodeText()
        {
        }

        /// <summary>
        /// For each child in enumeration order, this takes the first APC config whose port equals
        /// the child's port. Children without a match are left out. For example, three children
        /// where only two ports have APC configs yield two modules.
        /// </summary>
        public List<APCModuleConfig> GetModuleCollection()
        {
            var modules = new List<APCModuleConfig>();
            foreach (IConfigTreeNodeData data in this)
            {
                var nodeData = data as AdditionalFlowNodeData;
                var module = ArgInfo.ConfigData.Modules.GCAPCs.GetAPCConfigList().FirstOrDefault(n =>
                                                                                                  n.Port.GetEnumValue()==nodeData.Port);
                if (module != null)
                {
                    modules.Add(module);
                }
            }
            return modules;
        }

        /// <summary>
        /// Returns 18 for every node, ignoring the argument, as the unit limit reported to the
        /// base.
        /// </summary>
        protected override int GetMaxUnitCount(IConfigTreeNodeData node)
        {
            return 18;
        }
    }
}
