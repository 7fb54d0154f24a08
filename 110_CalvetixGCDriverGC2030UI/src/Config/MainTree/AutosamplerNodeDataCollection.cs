/*
 * Represents the autosampler category node of the main configuration tree as a collection of child
 * nodes. The constructor fixes its key from the Autosampler category and its display text from the
 * resource supplied in the argument. Adding, removing, checking, counting and enumerating children
 * are forwarded to the base class helpers. The node itself reports a fixed type, no property view,
 * no movement and an order of 0. The only child limit this class defines is the GetMaxUnitCount
 * override at the end, which returns 4.
 */
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// オートサンプラノード
    /// </summary>
    public class AutosamplerNodeDataCollection : ConfigTreeNodeDataCollectionBase, IConfigTreeNodeDataCollection, IConfigTreeNodeData, IEnumerable<IConfigTreeNodeData>, IEnumerable
    {
        #region Constractor/Destractor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutosamplerNodeDataCollection(ConfigTreeArgument argInfo)
            : base(argInfo)
        {
            //NodeKeyを決定する
            NodeKey = ConfigTreeNodeKeyCreator.GetParentNodeKey(ConfigTreeNodeKeyCreator.NodeKeyCategory.Autosampler);
            //ノードに表示するテキストを決定する
            NodeText = argInfo.Resource.GetString("MainTreeNode_Autosampler");
        }
        #endregion

        #region IConfigTreeNodeDataCollection メンバ

        /// <summary>
        /// ノードに子ノードを追加する
        /// </summary>
        /// <param name="childNode">子ノードData</param>
        public void AddChild(IConfigTreeNodeData childNode, bool createClone)
        {
            // Forwards to the base helper with createClone unchanged, so whether the given object
            // or a copy is stored is decided there.
            AppendChildNodeData(childNode, createClone);
        }

        /// <summary>
        /// 子ノードを回収する
        /// </summary>
        /// <param name="childNode">子ノードData</param>
        public void RemoveChild(IConfigTreeNodeData childNode)
        {
            RemoveChildNodeData(childNode);
        }

        /// <summary>
        /// 受け渡された子ノードを接続可能かどうか
        /// </summary>
        /// <param name="childNode">子ノードData</param>
        /// <returns>true - 接続可能/ false - できない</returns>
        public bool IsCanAddChild(IConfigTreeNodeData childNode)
        {
            // The answer comes from the base helper; the only child limit defined in this class is
            // GetMaxUnitCount below.
            return IsCanAppendChildNodeData(childNode);
        }

        /// <summary>
        /// Both this query and GetNodeCount are answered by base helpers, using childNode as the
        /// node to look for or compare against.
        /// </summary>
        public bool IsExistChild(IConfigTreeNodeData childNode)
        {
            return IsExistChildNodeData(childNode);
        }

        public int GetNodeCount(IConfigTreeNodeData childNode)
        {
            return GetNodeCountOfSameType(childNode);
        }

        #endregion

        #region IEnumerable<IConfigTreeNodeData> メンバ
        /// <summary>
        /// 子ノードを走行する
        /// </summary>
        /// <returns></returns>
        public IEnumerator<IConfigTreeNodeData> GetEnumerator()
        {
            // The generic and non-generic enumerators return the same base enumerator, so both
            // forms of iteration visit the same children.
            return GetEnumeratorChildNode();
        }
        #endregion

        #region IEnumerable メンバ
        /// <summary>
        /// 子ノードを走行する
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumeratorChildNode();
        }
        #endregion

        #region IConfigTreeNodeData メンバ
        /// <summary>
        /// プロパティーを表示できるかどうか
        /// </summary>
        /// <param name="readOnly">読み込み専用 - true/ 編集可 - false</param>
        /// <returns>true - 表示中/ false - 表示していない</returns>
        public bool ShowProperty(bool readOnly)
        {
            // The readOnly flag is ignored; this node answers false whichever mode is asked for.
            return false;
        }

        /// <summary>
        /// クローン複製する
        /// </summary>
        /// <returns>複製データ</returns>
        public IConfigTreeNodeData Clone()
        {
            return null;
        }

        /// <summary>
        /// ノードに配置されている順番を決める数値
        /// </summary>
        /// <returns></returns>
        public long GetNodeOrder()
        {
            // Every instance reports the same order value of 0.
            return 0;
        }

        /// <summary>
        /// NodeKeyを返却する
        /// </summary>
        /// <returns>NodeKey</returns>
        public string GetNodeKey()
        {
            return NodeKey;
        }

        /// <summary>
        /// コンポーネントツリーに表示するテキストを返却する
        /// </summary>
        /// <returns>ノードに表示するテキスト</returns>
        public string GetNodeText()
        {
            return NodeText;
        }

        /// <summary>
        /// ノードの種類の取得
        /// </summary>
        /// <returns>ノードの種類</returns>
        public ConfigTreeNodeType GetNodeType()
        {
            // The type is fixed to Autosampler, the same category used to build the key in the
            // constructor.
            return ConfigTreeNodeType.Autosampler;
        }

        /// <summary>
        /// ノードの移動の可不可の判定
        /// </summary>
        /// <returns>可 - true / 不可 - false</returns>
        public bool IsMovable()
        {
            // Always false, so this node cannot be moved within the tree.
            return false;
        }
        #endregion

        #region IConfigTreeNodeData メンバ


        /// <summary>
        /// HasPropertyプロパティ
        /// </summary>
        public bool HasProperty
        {
            get
            {
                // Agrees with ShowProperty returning false, so the node has no property view.
                return false;
            }
        }

        #endregion

        #region IConfigTreeNodeData メンバ


        /// <summary>
        /// This method, RemoveLineData and SetNodeText have empty bodies, so calls to them leave
        /// this node unchanged.
        /// </summary>
        public void AddLineData(int lineNo)
        {
        }

        public void RemoveLineData()
        {
        }

        public void SetNodeText()
        {
        }

        #endregion

        /// <summary>
        /// 子ノードとして接続できる最大数を返却する
        /// </summary>
        /// <param name="node">子ノードData</param>
        /// <returns>最大数</returns>
        protected override int GetMaxUnitCount(IConfigTreeNodeData node)
        {
            // The node argument is ignored, so every kind of child gets the same cap of four.
            return 4;
        }
    }
}
