/*
 * Models the injection-port parent node of the configuration tree: a fixed grouping node that
 * cannot be moved, has no properties and cannot be cloned. Its children are stored by
 * ConfigTreeNodeDataCollectionBase. The add, remove, check and enumerate methods here only forward
 * to that base class's protected helpers. This class supplies the per-type limit of four through
 * GetMaxUnitCount. The constructor sets the key and label that GetNodeKey and GetNodeText return
 * later.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// 注入口の構成ツリーのノードデータ集合クラス
    /// </summary>
    public class InjectionPortNodeDataCollection : ConfigTreeNodeDataCollectionBase, IConfigTreeNodeDataCollection, IConfigTreeNodeData, IEnumerable<IConfigTreeNodeData>
    {
        public InjectionPortNodeDataCollection(ConfigTreeArgument argInfo) : base(argInfo)
        {
            // The key comes from the InjectionPort parent-key category, so every instance of this
            // node gets the same key.
            this.NodeKey = ConfigTreeNodeKeyCreator.GetParentNodeKey(ConfigTreeNodeKeyCreator.NodeKeyCategory.InjectionPort);
            // The display text is looked up from the argument's resources by the name
            // MainTreeNode_InjectionPort.
            this.NodeText = argInfo.Resource.GetString("MainTreeNode_InjectionPort");
        }

        // このインスタンスの保有するノードデータをリストに追加する
        public void AddChild(IConfigTreeNodeData childNode, bool createClone)
        {
            // createClone is passed through unchanged, so the base helper decides whether the
            // child or a copy of it is stored.
            AppendChildNodeData(childNode, createClone);
        }

        // 子ノードを削除する
        public void RemoveChild(IConfigTreeNodeData childNode)
        {
            RemoveChildNodeData(childNode);
        }

        // 子ノードを追加することが出来るかどうか
        public bool IsCanAddChild(IConfigTreeNodeData childNode)
        {
            // The yes or no answer comes entirely from the base helper. This class only
            // contributes the maximum returned by GetMaxUnitCount.
            return IsCanAppendChildNodeData(childNode);
        }
        // 子ノードが存在するかどうか
        public bool IsExistChild(IConfigTreeNodeData childNode)
        {
            return IsExistChildNodeData(childNode);
        }
        // 子ノードが何個作成出来るのかを取得する
        public int GetNodeCount(IConfigTreeNodeData childNode)
        {
            return GetNodeCountOfSameType(childNode);
        }
        //----------------------------------------

        // 子ノードを取得する為のenumeratorを取得
        public IEnumerator<IConfigTreeNodeData> GetEnumerator()
        {
            return GetEnumeratorChildNode();
        }

        /// <summary>
        /// The non-generic enumerator returns the same child enumerator, so both enumeration paths
        /// see identical children.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumeratorChildNode();
        }

        #region IConfigTreeNodeData メンバ

        public bool ShowProperty(bool readOnly)
        {
            return false;   // プロパティは表示できない
        }
        public IConfigTreeNodeData Clone()
        {
            // Code that copies nodes gets null back for this node and must handle that case.
            return null;    // クローンは作らない
        }
        public long GetNodeOrder()
        {
            return 0;   //特に意味の無い位置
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
            return ConfigTreeNodeType.InjectionPort;
        }
        public bool IsMovable()
        {
            return false;   // 移動は出来ない
        }
        public bool HasProperty
        {
            get
            {
                return false;   // ノードにプロパティは無い
            }
        }
        #endregion

        // 行を追加した時に呼び出される
        public void AddLineData(int lineNo)
        {
            //NOP
        }
        //行を削除した時に呼び出される
        public void RemoveLineData()
        {
            //NOP
        }
        // 各ノードのテキストを再取得し、新いテキストで画面に表示する。
        public void SetNodeText()
        {
            //NOP
        }
        /// <summary>
        /// The argument is ignored: the result is 4 for any node type.
        /// </summary>
        protected override int GetMaxUnitCount(IConfigTreeNodeData node)
        {
            return 4;   // 注入口は最大4つ。
        }
    }
}
