using System.Collections;
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// Aft解析設定 ノードデータコレクション
    /// </summary>
    public class AftNodeDataCollection : ConfigTreeNodeDataCollectionBase, IConfigTreeNodeDataCollection
    {
        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="argInfo"></param>
        public AftNodeDataCollection( ConfigTreeArgument argInfo )
            : base( argInfo )
        {
            // The key comes from the AFT category's parent key, so this node is the grouping
            // parent for AFT entries in the tree.
            this.NodeKey = ConfigTreeNodeKeyCreator.GetParentNodeKey(
                ConfigTreeNodeKeyCreator.NodeKeyCategory.AFT );
            // Needs a non-null Resource in the argument; a missing resource key leaves the node
            // text null.
            this.NodeText = argInfo.Resource.GetString( "MainTreeNode_AFT" );
        }
        
        // --------------------------------------------------
        // methods
        // --------------------------------------------------

        /// <summary>
        /// 子ノードを追加
        /// </summary>
        /// <param name="childNode"></param>
        /// <param name="createClone"></param>
        public void AddChild( IConfigTreeNodeData childNode , bool createClone )
        {
            // Adds through the base class; check IsCanAddChild first, because the base limit comes
            // from GetMaxUnitCount.
            this.AppendChildNodeData( childNode , createClone );
        }

        /// <summary>
        /// 子ノードを削除
        /// </summary>
        /// <param name="childNode"></param>
        public void RemoveChild( IConfigTreeNodeData childNode )
        {
            this.RemoveChildNodeData( childNode );
        }
        
        /// <summary>
        /// 追加可能か
        /// </summary>
        /// <param name="childNode"></param>
        /// <returns></returns>
        public bool IsCanAddChild( IConfigTreeNodeData childNode )
        {
            return this.IsCanAppendChildNodeData( childNode );
        }

        /// <summary>
        /// 既に存在するか
        /// </summary>
        /// <param name="childNode"></param>
        /// <returns></returns>
        public bool IsExistChild( IConfigTreeNodeData childNode )
        {
            return this.IsExistChildNodeData( childNode );
        }

        /// <summary>
        /// ノードカウントを取得
        /// </summary>
        /// <param name="childNode"></param>
        /// <returns></returns>
        public int GetNodeCount( IConfigTreeNodeData childNode )
        {
            // Counts children of the same type as the given node, which is what the four-entry
            // limit is measured against.
            return this.GetNodeCountOfSameType( childNode );
        }
        
        /// <summary>
        /// 列挙子を取得
        /// </summary>
        /// <returns></returns>
        public IEnumerator<IConfigTreeNodeData> GetEnumerator()
        {
            return this.GetEnumeratorChildNode();
        }
        
        /// <summary>
        /// 列挙子を取得
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorChildNode();
        }

        /// <summary>
        /// プロパティダイアログ表示実装
        /// </summary>
        /// <param name="readOnly"></param>
        /// <returns></returns>
        public bool ShowProperty( bool readOnly )
        {
            // Always false, matching HasProperty, so this group node never opens a property
            // dialog.
            return false;
        }

        /// <summary>
        /// ディープコピー実装
        /// </summary>
        /// <returns></returns>
        public IConfigTreeNodeData Clone()
        {
            // deep copyを無くしたので クローンはありえない
            return null;
        }

        /// <summary>
        /// ノードオーダーを取得
        /// </summary>
        /// <returns></returns>
        public long GetNodeOrder()
        {
            // ノードオーダーは関係ない
            return 0;
        }

        /// <summary>
        /// ノードキーを取得
        /// </summary>
        /// <returns></returns>
        public string GetNodeKey()
        {
            // Returns the key fixed in the constructor; callers that find this node by key depend
            // on it staying unchanged.
            return this.NodeKey;
        }

        /// <summary>
        /// ノード名を取得
        /// </summary>
        /// <returns></returns>
        public string GetNodeText()
        {
            return this.NodeText;
        }

        /// <summary>
        /// ノードタイプを取得
        /// </summary>
        /// <returns></returns>
        public ConfigTreeNodeType GetNodeType()
        {
            // Always Aft, whatever the children are, so callers can tell this grouping node apart
            // by type.
            return ConfigTreeNodeType.Aft;
        }

        /// <summary>
        /// 移動可能か
        /// </summary>
        /// <returns></returns>
        public bool IsMovable()
        {
            // Cannot move
            return false;
        }

        /// <summary>
        /// プロパティダイアログ制御
        /// </summary>
        public bool HasProperty
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Line data does not apply to the grouping node, so this and RemoveLineData deliberately
        /// do nothing.
        /// </summary>
        public void AddLineData(int lineNo)
        {
            // do nothing.
        }

        public void RemoveLineData()
        {
            // do nothing.
        }
        /// <summary>
        /// Node名称を更新
        /// </summary>
        public void SetNodeText()
        {
            // do nothing.
        }

        /// <summary>
        /// Aft解析可能最大カラム数(4カラム制限)
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        protected override int GetMaxUnitCount(IConfigTreeNodeData node)
        {
            // Caps same-type children at four, for example a fifth column fails IsCanAddChild once
            // four are present.
            return 4;
        }

    }
}
