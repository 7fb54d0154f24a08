/*
 * Represents the additional-heater branch of the configuration tree. It is a parent node whose key
 * comes from the AdditionalHeater category and whose label is read from resources. Its children
 * are held through the storage and checks inherited from ConfigTreeNodeDataCollectionBase, and the
 * add, remove, existence, count and enumeration members all forward to base helpers. The class
 * itself returns 8 from GetMaxUnitCount and gives node-level answers that make it unmovable and
 * without a property view. GetModuleCollection walks the children through that enumeration and
 * maps each one to the matching available heater module in the configuration data.
 */
using Infragistics.Win.UltraWinTree;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// 追加ヒーターノードコレクションクラス
    /// </summary>
    public class AdditionalHeaterNodeDataCollection : ConfigTreeNodeDataCollectionBase, IConfigTreeNodeDataCollection, IConfigTreeNodeData, IEnumerable<IConfigTreeNodeData>, IEnumerable
    {
        /// <summary>
        /// 追加ヒーターノードコレクションクラスのコンストラクタ
        /// </summary>
        /// <param name="argInfo">ツリー表示に必要な引数</param>
        public AdditionalHeaterNodeDataCollection(ConfigTreeArgument argInfo)
            : base(argInfo)
        {
            // The key is derived only from the AdditionalHeater category, not from anything in
            // argInfo.
            NodeKey = ConfigTreeNodeKeyCreator.GetParentNodeKey(ConfigTreeNodeKeyCreator.NodeKeyCategory.AdditionalHeater);
            // The label is looked up in the resource set carried by argInfo, which is dereferenced
            // here and so must not be null.
            NodeText = argInfo.Resource.GetString("MainTreeNode_AddHeater");
        }

        /// <summary>
        /// 子ノードを追加する
        /// </summary>
        /// <param name="childNode">追加する子ノードデータ</param>
        /// <param name="createClone">クローンを作成するかどうか true:作成する</param>
        public void AddChild(IConfigTreeNodeData childNode, bool createClone)
        {
            // Forwarded unchanged to the base helper; createClone is passed through as given, so
            // whether a copy or the given instance is stored is settled there.
            this.AppendChildNodeData(childNode, createClone);
        }

        /// <summary>
        /// 子ノードを削除する
        /// </summary>
        /// <param name="childNode">削除する子ノードデータ</param>
        public void RemoveChild(IConfigTreeNodeData childNode)
        {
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
            // Callers can ask this before AddChild; the answer comes entirely from the base check.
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
            return this.IsExistChildNodeData(childNode);
        }

        /// <summary>
        /// コレクション内が現在持っている指定した子ノードと同じ種類のノード数を取得する
        /// </summary>
        /// <param name="childNode">チェック対象の子ノード</param>
        /// <returns>指定した子ノードと同じ種類のノード数</returns>
        public int GetNodeCount(IConfigTreeNodeData childNode)
        {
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
            // Fixed value of 8 for every node: the node argument is never read, so no flag lookup
            // takes place here.
            return 8;
        }
        #endregion
        #region IEnumerable<IConfigTreeNodeData>
        /// <summary>
        /// コレクションに格納されているノードデータのエニュメレータを取得する
        /// </summary>
        /// <returns>コレクションに格納されているノードデータのエニュメレータ</returns>
        public IEnumerator<IConfigTreeNodeData> GetEnumerator()
        {
            // Both enumerators hand out the base's child enumerator, so a foreach over this
            // object, as in GetModuleCollection, visits the stored children.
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
            // No copy is produced for this collection node; callers get null.
            return null;
        }

        /// <summary>
        /// ツリー表示並び順を取得する
        /// </summary>
        /// <returns>ツリー表示並び順</returns>
        public Int64 GetNodeOrder()
        {
            // Order 0 for this parent node, whatever children it holds.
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
            return ConfigTreeNodeType.AdditionalHeater;
        }

        /// <summary>
        /// ツリー上で移動可能かどうか
        /// </summary>
        /// <returns>移動可能かどうか、true:移動可能 false:移動不可</returns>
        public bool IsMovable()
        {
            return false;
        }

        /// <summary>
        /// このノードがプロパティ表示項目を持つかどうか
        /// </summary>
        public bool HasProperty
        {
            get
            {
                return false;   // ノードを選択してもプロパティは表示させない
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
        #region Public Method
        /// <summary>
        /// このコレクションに格納されている、すべてのノードデータに対するモジュール基盤情報のリストを取得する。
        /// </summary>
        /// <returns>ノードデータに対するモジュール基盤情報のリスト</returns>
        public List<HeaterModuleConfig> GetModuleCollection()
        {
            // A new list is built on each call; with no children it is returned empty.
            List<HeaterModuleConfig> modules = new List<HeaterModuleConfig>();
            foreach (IConfigTreeNodeData nodedata in this)
            {
                // Each child is expected to be an AdditionalHeaterNodeData, whose Port selects the
                // heater module.
                AdditionalHeaterNodeData data = nodedata as AdditionalHeaterNodeData;
                // The first heater that is in the available set, sits on the same port, is marked
                // for AddHeater use and reports IsAvailable is taken; the available list is
                // fetched again for every child.
                HeaterModuleConfig target = ArgInfo.ConfigData.Modules.GCHeaters.GetAvailableHeaters().FirstOrDefault(n =>
                    n.Port.GetEnumValue() == data.Port &&
                    n.Purpose.GetEnumValue() == Calvetix.TalleDex.GC2Def.HeaterUseType.AddHeater &&
                    n.IsAvailable());

                // Children with no matching module are skipped, so the result can be shorter than
                // the child count. For example, children on two ports where only one has an
                // AddHeater module give a one-item list. Two children on the same port both add
                // that same module.
                if (target != null)
                {
                    modules.Add(target);
                }
            }
            return modules;
        }
        #endregion
    }
}
