/*
 * Keeps a node's child config tree nodes in one private list, sorted by each child's GetNodeOrder
 * value, and gives subclasses guarded add, remove and capacity checks. Subclasses are expected to
 * call IsCanAppendChildNodeData before AppendChildNodeData. That check refuses null nodes,
 * immovable nodes, nodes whose key is already present, and nodes whose type already fills
 * GetMaxUnitCount. Outside callers can only test membership by key and enumerate the children.
 */
using System.Collections.Generic;


namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// ConfigMainTree用ノードのコレクションクラスとして使用されます
    /// </summary>
    public class ConfigTreeNodeDataCollectionBase
    {
        #region --- Property ---
        /// <summary>
        /// 引き渡しデータ
        /// </summary>
        public ConfigTreeArgument ArgInfo { get; set; }
        /// <summary>
        /// ノードキー
        /// </summary>
        public string NodeKey { get; set; }
        /// <summary>
        /// テキスト
        /// </summary>
        public string NodeText { get; set; }
        #endregion


        #region --- Member ---
        /// <summary>
        /// [メンバ変数]Childのnodeを持つリスト
        /// </summary>
        private List<IConfigTreeNodeData> _listChildNodes = new List<IConfigTreeNodeData>();
        #endregion


        #region --- Constructor ---
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigTreeNodeDataCollectionBase(ConfigTreeArgument argInfo)
        {
            ArgInfo = argInfo;
        }
        #endregion


        #region --- Function ---
        /// <summary>
        /// Childのnodeを持つリストを返します。
        /// </summary>
        /// <returns></returns>
        protected List<IConfigTreeNodeData> GetChildNodeList()
        {
            // Returns the live list rather than a copy, so a subclass that adds to it directly
            // skips the order-keeping insert in AppendChildNodeData.
            return _listChildNodes;
        }
        #endregion
        #region Add/Remove
        /// <summary>
        /// 指定のノードを追加(shallow copy)する
        /// </summary>
        /// <param name="childNode"></param>
        /// <param name="createClone"></param>
        protected void AppendChildNodeData(IConfigTreeNodeData childNode, bool createClone)
        {
            if (childNode == null)
            {
                return;
            }

            // With createClone false, the caller's own instance is stored, so later edits to that
            // object show up in this collection.
            IConfigTreeNodeData addNodeData = createClone ? childNode.Clone() : childNode;

            //指定の定義順を保持した順番に挿入する
            int idx = _listChildNodes.FindIndex(one => one.GetNodeOrder() > addNodeData.GetNodeOrder());
            // FindIndex finds the first child with a strictly larger order, so a new node goes
            // after every child of equal order. For example, orders [1,3,5] plus a 3 give index 2
            // and become [1,3,3,5]. When no child has a larger order, the node is appended at the
            // end.
            if (idx != -1)
            {
                this._listChildNodes.Insert(idx, addNodeData);
            }
            else
            {
                this._listChildNodes.Add(addNodeData);
            }
        }

        /// <summary>
        /// 指定のノードを削除する
        /// </summary>
        /// <param name="childNode"></param>
        protected void RemoveChildNodeData(IConfigTreeNodeData childNode)
        {
            if (childNode == null)
            {
                return;
            }

            // Matches by the list's equality test, not by NodeKey as IsExistChildNodeData does. A
            // node that is not in the list is ignored.
            this._listChildNodes.Remove(childNode);
        }
        #endregion

        #region OtherFunction
        /// <summary>
        /// 追加可能ならTrueを返す
        /// （注意）受け取り側が子ノードの保持者であること！
        /// </summary>
        protected bool IsCanAppendChildNodeData(IConfigTreeNodeData childNode)
        {
            if (childNode == null || !childNode.IsMovable())
            {
                return false;
            }
            if (IsExistChildNodeData(childNode))
            {
                return false;
            }
            int maxUnitCount = GetMaxUnitCount(childNode);
            // A node is refused once as many of its type are held as GetMaxUnitCount allows. With
            // the base limit of 0, every node is refused unless a subclass overrides it.
            if (GetNodeCountOfSameType(childNode) >= maxUnitCount)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定のノードが持てる数を返す
        /// （注意）受け取り側が子ノードの保持者であること！
        /// </summary>
        protected virtual int GetMaxUnitCount(IConfigTreeNodeData node)
        {
            // Default capacity is 0, so IsCanAppendChildNodeData returns false for every node; a
            // subclass that accepts children must override this.
            return 0;
        }

        /// <summary>
        /// 指定のノードと同じ種類のノードの数を返す
        /// </summary>
        protected int GetNodeCountOfSameType(IConfigTreeNodeData childNode)
        {
            if (childNode == null)
            {
                return 0;
            }

            int unitCount = 0;
            // Counts the children whose GetNodeType equals the given node's, including the node
            // itself if it is already in the list.
            this._listChildNodes.ForEach(one => unitCount += one.GetNodeType() == childNode.GetNodeType() ? 1 : 0);
            return unitCount;
        }

        /// <summary>
        /// Collectionに含まれているならTrueを返す
        /// 判定はNodeKeyなので注意
        /// </summary>
        public bool IsExistChildNodeData(IConfigTreeNodeData nodeData)
        {
            if (nodeData == null)
            {
                return false;
            }

            List<IConfigTreeNodeData> list = this._listChildNodes;
            // Keys are compared with string ==, so matching is by value and case-sensitive. Two
            // different node objects with the same key count as present.
            if (list == null || list.FindIndex(one => (one.GetNodeKey() == nodeData.GetNodeKey())) == -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Collectionに含まれているNodeを全て取得出来るEnumeratorを返す
        /// </summary>
        public IEnumerator<IConfigTreeNodeData> GetEnumeratorChildNode()
        {
            // The enumerator walks the live list, so adding or removing children while enumerating
            // makes the List enumerator throw on its next MoveNext.
            return this._listChildNodes.GetEnumerator();
        }
        #endregion
    }
}
