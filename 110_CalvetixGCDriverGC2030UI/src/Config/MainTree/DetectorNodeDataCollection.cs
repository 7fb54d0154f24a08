/*
 * Represents the detector branch of the configuration tree. It is a parent node keyed by the
 * Detector category and labelled from the resource set, and its children are stored and checked by
 * ConfigTreeNodeDataCollectionBase. The add, remove, existence, count and enumeration members
 * forward to base helpers. The class contributes 4 from GetMaxUnitCount plus fixed node-level
 * answers: Detector type, order 0, not movable, no property view and a null clone. The
 * text-setting and line-data members do nothing here.
 */
using Infragistics.Win.UltraWinTree;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// 分析部品ノードコレクションクラス
    /// </summary>
    public class DetectorNodeDataCollection : ConfigTreeNodeDataCollectionBase, IConfigTreeNodeDataCollection, IConfigTreeNodeData, IEnumerable<IConfigTreeNodeData>, IEnumerable
    {
        /// <summary>
        /// 分析部品ノードコレクションクラスのコンストラクタ
        /// </summary>
        /// <param name="argInfo">引数情報</param>
        public DetectorNodeDataCollection(ConfigTreeArgument argInfo)
            : base(argInfo)
        {
            // The key depends only on the Detector category, not on argInfo.
            NodeKey = ConfigTreeNodeKeyCreator.GetParentNodeKey(ConfigTreeNodeKeyCreator.NodeKeyCategory.Detector);
            // The label comes from the resource set in argInfo, which must therefore be non-null.
            NodeText = argInfo.Resource.GetString("MainTreeNode_Detector");
        }

        /// <summary>
        /// 子ノードを追加する
        /// </summary>
        /// <param name="childNode">追加する子ノードデータ</param>
        /// <param name="createClone">クローンを作成するかどうか true:作成する</param>
        public void AddChild(IConfigTreeNodeData childNode, bool createClone)
        {
            // Passed straight to the base helper along with the createClone flag, so storage and
            // any copying happen there.
            this.AppendChildNodeData(childNode, createClone);
        }

        /// <summary>
        /// 子ノードを削除する
        /// </summary>
        /// <param name="childNode">削除する子ノードデータ</param>
        public void RemoveChild(IConfigTreeNodeData childNode)
        {
            // Removal is delegated entirely to the base helper.
            this.RemoveChildNodeData(childNode);
        }

        /// <summary>
        /// 指定した子ノードを追加できるかどうか
        /// </summary>
        /// <param name="childNode">チェック対象の子ノード</param>
        /// <returns>
        /// true:追加できる false:追加出来ない
        /// </returns>
        public bool IsCanAddChild(IConfigTreeNodeData childNode)
        {
            // The answer comes wholly from the base check; callers can consult it before AddChild.
            return this.IsCanAppendChildNodeData(childNode);
        }

        /// <summary>
        /// 指定した子ノードが存在するかどうか
        /// </summary>
        /// <param name="childNode">チェック対象の子ノード</param>
        /// <returns>
        /// true:存在する false:存在しない
        /// </returns>
        public bool IsExistChild(IConfigTreeNodeData childNode)
        {
            // Existence is decided by the base helper, not by anything this class compares.
            return this.IsExistChildNodeData(childNode);
        }

        /// <summary>
        /// コレクション内が現在持っている指定した子ノードと同じ種類のノード数を取得する
        /// </summary>
        /// <param name="childNode">チェック対象の子ノード</param>
        /// <returns>指定した子ノードと同じ種類のノード数</returns>
        public int GetNodeCount(IConfigTreeNodeData childNode)
        {
            // This counts only children of the same kind as childNode, as determined by the base,
            // not the total number of children.
            return this.GetNodeCountOfSameType(childNode);
        }

        #region ConfigTreeNodeDataCollectionBase
        /// <summary>
        /// 指定ノードの持つ最大ユニット数をユニット定義フラグから取得
        /// </summary>
        /// <param name="node">チェック対象ノード</param>
        /// <returns>最大ユニット数</returns>
        protected override int GetMaxUnitCount(IConfigTreeNodeData node)
        {
            // Fixed value of 4 regardless of the node passed in, half the 8 used by the
            // additional-heater collection.
            return 4;
        }
        #endregion
        #region IEnumerable<IConfigTreeNodeData>
        /// <summary>
        /// コレクションに格納されているノードデータのエニュメレータを取得する
        /// </summary>
        /// <returns>コレクションに格納されているノードデータのエニュメレータ</returns>
        public IEnumerator<IConfigTreeNodeData> GetEnumerator()
        {
            // The generic and non-generic enumerators return the same base child enumerator, so
            // both kinds of iteration see the same children.
            return this.GetEnumeratorChildNode();
        }

        /// <summary>
        /// コレクションに格納されているノードデータのエニュメレータを取得する
        /// </summary>
        /// <returns>コレクションに格納されているノードデータのエニュメレータ</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorChildNode();
        }
        #endregion
        #region IConfigTreeNodeData

        /// <summary>
        /// ツリーコントロールからプロパティ項目切り替え時に発生するイベント
        /// </summary>
        /// <param name="readOnly">プロパティ項目をリードオンリーにするかどうか</param>
        /// <returns>true:プロパティ表示する、false:プロパティ表示しない</returns>
        public bool ShowProperty(bool readOnly)
        {
            return false;      // ノードを選択してもプロパティは表示させない
        }

        /// <summary>
        /// 自身のクローンを作成する
        /// </summary>
        /// <returns>自身のクローン</returns>
        public IConfigTreeNodeData Clone()
        {
            // No copy is made for this collection node; callers receive null.
            return null;
        }

        /// <summary>
        /// ツリー表示並び順を取得する
        /// </summary>
        /// <returns>ツリー表示並び順</returns>
        public Int64 GetNodeOrder()
        {
            // Always order 0 for this parent node.
            return 0L;
        }

        /// <summary>
        /// ノードキーを取得する
        /// </summary>
        /// <returns>ノードキー</returns>
        public string GetNodeKey()
        {
            return NodeKey;
        }

        /// <summary>
        /// ノード表示名を取得する
        /// </summary>
        /// <returns>ノード表示文字列</returns>
        public string GetNodeText()
        {
            return NodeText;
        }

        /// <summary>
        /// ノードタイプを取得する
        /// </summary>
        /// <returns>ノードタイプ</returns>
        public ConfigTreeNodeType GetNodeType()
        {
            // Identifies this node as the Detector parent, where the heater collection reports
            // AdditionalHeater.
            return ConfigTreeNodeType.Detector;
        }

        /// <summary>
        /// ツリー上で移動可能かどうか
        /// </summary>
        /// <returns>移動可能かどうか、true:移動可能 false:移動不可</returns>
        public bool IsMovable()
        {
            // The detector parent cannot be moved in the tree.
            return false;
        }

        /// <summary>
        /// このノードがプロパティ表示項目を持つかどうか
        /// </summary>
        public bool HasProperty
        {
            get
            {
                return false; // ノードを選択してもプロパティは表示させない
            }
        }

        /// <summary>
        /// ユニットや単位を含んだ文字列をノードテキストに設定する
        /// </summary>
        public void SetNodeText()
        {
        }

        /// <summary>
        /// 下位ノードを追加する
        /// </summary>
        /// <param name="lineNo">行番号</param>
        public void AddLineData(int lineNo)
        {
        }

        /// <summary>
        /// 下位ノードを削除する
        /// </summary>
        public void RemoveLineData()
        {
        }
        #endregion
    }
}
