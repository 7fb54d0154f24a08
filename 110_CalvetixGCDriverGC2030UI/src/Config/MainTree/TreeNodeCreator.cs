/*
 * Builds Infragistics UltraTree nodes from configuration tree data objects. Create is the entry
 * point for a whole subtree. It asks CreateByNodeData for the node itself and, when the data is a
 * collection, walks its items and recurses into nested collections. CreateByNodeData first lets
 * data objects that build their own UI node do so; otherwise it picks a private factory by
 * concrete type. Each factory copies key and text, sets an image index from the constants at the
 * bottom, and stores the data object in Tag. The available flag is passed unchanged down the
 * subtree and changes only the image of some child kinds.
 */
using System.Drawing;
using Infragistics.Win.UltraWinTree;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030Config;
using Infragistics.Shared;
using Calvetix.GCDriver.Unit;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    //*********************************************************************************
    //機　能　　　　 ： 構成変更UIが表示するUltraTreeのTreeNode作成クラス
    //補　足　　　　 ： UltraTreeで使用するTreeNodeを作成するクラスです。
    //*********************************************************************************
    public class TreeNodeCreator
    {
        /// <summary>
        /// オブジェクトデータからツリーノード情報をクローンします、
        /// </summary>
        /// <param name="objectNodeDataSrc">オブジェクト元情報</param>
        /// <param name="available"></param>
        /// <returns></returns>
        public static UltraTreeNode Clone(object objectNodeDataSrc, bool available)
        {
            // A null argument, or any object that does not implement IConfigTreeNodeData, fails
            // the as-cast, so the method returns null instead of throwing.
            IConfigTreeNodeData src = objectNodeDataSrc as IConfigTreeNodeData;
            if (src == null) return null;
            // Unlike Create, this builds only the single node for the given data and does not walk
            // collection items, so a collection comes back without child nodes.
            return CreateByNodeData(src, available);
        }

        /// <summary>
        /// ツリーノードを作成します。
        /// </summary>
        /// <param name="nodeData">作成に利用するデータクラス</param>
        /// <param name="available">親のノードの表示状態</param>
        /// <returns></returns>
        public static UltraTreeNode Create(IConfigTreeNodeData nodeData, bool available)
        {
            // A null data object gives a null node, so callers must check the result before adding
            // it to a tree.
            if (nodeData == null) return null;
            // The node for the data itself is built first, so that children found below can be
            // appended to its Nodes collection.
            UltraTreeNode result = CreateByNodeData(nodeData, available);
            // Only collection data gets children; a plain data object returns here as a single
            // leaf node.
            if (nodeData is IConfigTreeNodeDataCollection)
            {
                // コレクションノードの処理あり
                IConfigTreeNodeDataCollection list = nodeData as IConfigTreeNodeDataCollection;
                // Items are added in the collection's enumeration order, so the tree shows them in
                // that order.
                foreach (IConfigTreeNodeData data in list)
                {
                    // Nested collections go through Create rather than CreateByNodeData, so their
                    // own items are expanded too, to any depth.
                    if (data is IConfigTreeNodeDataCollection)
                    {
                        // コレクションノードの場合は、再帰処理
                        IConfigTreeNodeDataCollection stepData = data as IConfigTreeNodeDataCollection;
                        // The same available value given to the outermost call is passed to every
                        // level. The tree never re-evaluates it per parent, so a false at the top
                        // gives the inactive image to every affected child below.
                        if (stepData != null)
                            result.Nodes.Add(Create(stepData, available));
                    }
                    else
                    {
                        // 通常ノードの場合は、子ノードとして登録
                        UltraTreeNode node = CreateByNodeData(data, available);
                        // Plain items whose type no factory recognizes yield null and are skipped
                        // here, so unknown item kinds simply do not appear in the tree.
                        if (node != null)
                            result.Nodes.Add(node);
                    }
                }
            }
            // For a collection, the returned node already holds its whole built subtree.
            return result;
        }

        /// <summary>
        /// ノード情報から該当のノードを作成する
        /// </summary>
        /// <param name="nodeData"></param>
        /// <param name="available">有効状態を作成する場合はtrue</param>
        /// <returns></returns>
        public static UltraTreeNode CreateByNodeData(IConfigTreeNodeData nodeData, bool available)
        {
            // Data classes implementing IConfigTreeNodeDataUIDataCreater build their own node, and
            // the result is returned as is. The type chain below is never consulted for them, even
            // if they also match one of its types.
            IConfigTreeNodeDataUIDataCreater dataCreater = nodeData as IConfigTreeNodeDataUIDataCreater;
            if (dataCreater != null) return dataCreater.Create(available);

            // Stays null when no branch below matches, so an unrecognized data type produces a
            // null node.
            UltraTreeNode result = null;
            //ここから先はまだIConfigTreeNodeDataUIDataCreaterへの変更が行われていないものです。
            if (nodeData is AutosamplerNodeData)
            {
                // Branches are tested top to bottom and the first match wins. Single-item types
                // are checked before the collection types, so a class matching both would be built
                // as a child node.
                result = CreateAutosamplerTreeChildNode(nodeData, available);
            }
            else if (nodeData is InjectionPortNodeData)
            {
                // Injection port items get the child image only when available is true.
                result = CreateInjectionPortTreeChildNode(nodeData, available);
            }
            else if (nodeData is DetectorNodeData)
            {
                // Detector items follow the same available-dependent image rule as autosampler and
                // injection port items.
                result = CreateDetectorTreeChildNode(nodeData, available);
            }
            else if (nodeData is AdditionalHeaterNodeData)
            {
                // Additional heater items always get the child image; available is passed but has
                // no effect on them.
                result = CreateAdditionalHeaterTreeChildNode(nodeData, available);
            }
            else if (nodeData is AdditionalFlowNodeData)
            {
                // Additional flow items also get a fixed child image regardless of available.
                result = CreateAdditionalFlowTreeChildNode(nodeData, available);
            }
            else if (nodeData is GCNodeData)
            {
                // GC unit data always uses the GC child image; no separate GC parent image exists
                // among the constants.
                result = CreateGCTreeChildNode(nodeData, available);
            }
            else if (nodeData is AftNodeData)
            {
                // Aft items use the available-dependent image rule, like autosampler, injection
                // port and detector items.
                result = CreateAftTreeChildNode(nodeData, available);
            }
            else if (nodeData is AutosamplerNodeDataCollection)
            {
                // From here on, the branches handle collection data. Each builds only the parent
                // node; Create adds the children.
                result = CreateAutosamplerTreeParentNode(nodeData, available);
            }
            else if (nodeData is InjectionPortNodeDataCollection)
            {
                // Every parent-node factory ignores available and always uses the parent image.
                result = CreateInjectionPortTreeParentNode(nodeData, available);
            }
            else if (nodeData is DetectorNodeDataCollection)
            {
                // The detector collection node gets the fixed detector parent image.
                result = CreateDetectorTreeParentNode(nodeData, available);
            }
            else if (nodeData is AdditionalHeaterNodeDataCollection)
            {
                // The additional heater collection node gets the fixed heater parent image.
                result = CreateAdditionalHeaterTreeParentNode(nodeData, available);
            }
            else if (nodeData is AdditionalFlowNodeDataCollection)
            {
                // The additional flow collection node gets the fixed flow parent image.
                result = CreateAdditionalFlowTreeParentNode(nodeData, available);
            }
            else if (nodeData is AnalyticalLineNodeDataCollection)
            {
                // The analytical line is handled only as a collection; no single-item analytical
                // line type is in this chain.
                result = CreateAnalyticalLineTreeParentNode(nodeData, available);
            }
            else if (nodeData is AftNodeDataCollection)
            {
                // The Aft collection is the last type tested, so any other type falls through with
                // result still null.
                result = CreateAftTreeParentNode(nodeData, available);
            }
            // The result is either the node from the matching factory or null.
            return result;
        }

        /// <summary>
        /// GCユニットノード(子ノードのみ)を作成します
        /// </summary>
        /// <param name="nodeData"></param>
        /// <param name="available"></param>
        /// <returns></returns>
        private static UltraTreeNode CreateGCTreeChildNode(IConfigTreeNodeData nodeData, bool available)
        {
            // The cast is repeated inside each factory, so a factory given the wrong type returns
            // null instead of throwing.
            GCNodeData data = nodeData as GCNodeData;
            if (data == null) return null;

            // NodeKey becomes the node's key and NodeText its displayed text, as passed to the
            // UltraTreeNode constructor.
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            // The image is an integer index, resolved against the image list attached to the tree
            // control.
            result.Override.NodeAppearance.Image = TreeNodeCreator.IMAGEINDEX_GC_CHILD;
            // Tag keeps a reference to the source data object on the node.
            result.Tag = data;
            return result;
        }

        ///<summary>
        ///オートサンプラノード(親ノードのみ)を作成するメソッド
        ///</summary>
        ///<param name="nodeData">ノードデータ</param>
        ///<param name="available">ユニット有効の場合はtrueを指定。親ノードが未使用状態の場合はfalseを指定</param>
        ///<returns>オートサンプラノード(親ノードのみ)のUltraTreeNode</returns>
        private static UltraTreeNode CreateAutosamplerTreeParentNode(IConfigTreeNodeData nodeData, bool available)
        {
            // The parent and child factories for each unit kind follow the same pattern. Only the
            // cast type and the image choice differ.
            AutosamplerNodeDataCollection data = nodeData as AutosamplerNodeDataCollection;
            if (data == null) return null;
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            // The parent image does not depend on available.
            result.Override.NodeAppearance.Image = TreeNodeCreator.IMAGEINDEX_AUTOSAMPLER;
            result.Tag = data;
            return result;
        }

        ///<summary>
        ///オートサンプラノード(子ノードのみ)を作成するメソッド
        ///</summary>
        ///<param name="nodeData">ノードデータ</param>
        ///<param name="available">ユニット有効の場合はtrueを指定。親ノードが未使用状態の場合はfalseを指定</param>
        ///<returns>オートサンプラノード(子ノードのみ)のUltraTreeNode</returns>
        private static UltraTreeNode CreateAutosamplerTreeChildNode(IConfigTreeNodeData nodeData, bool available)
        {
            // This child factory uses both arguments; several other factories ignore available.
            AutosamplerNodeData data = nodeData as AutosamplerNodeData;
            if (data == null) return null;
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            // Example: an available autosampler item gets index 3. With available false, it gets
            // index 2, the same image as the autosampler parent node.
            result.Override.NodeAppearance.Image = (available ?
                TreeNodeCreator.IMAGEINDEX_AUTOSAMPLER_CHILD : TreeNodeCreator.IMAGEINDEX_AUTOSAMPLER);
            result.Tag = data;
            return result;
        }

        ///<summary>
        ///注入口ノード(親ノードのみ)を作成するメソッド
        ///</summary>
        ///<param name="nodeData">ノードデータ</param>
        ///<param name="available">ユニット有効の場合はtrueを指定。親ノードが未使用状態の場合はfalseを指定</param>
        ///<returns>注入口ノード(親ノードのみ)のUltraTreeNode</returns>
        private static UltraTreeNode CreateInjectionPortTreeParentNode(IConfigTreeNodeData nodeData, bool available)
        {
            // The injection port parent always shows index 4.
            InjectionPortNodeDataCollection data = nodeData as InjectionPortNodeDataCollection;
            if (data == null) return null;
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            result.Override.NodeAppearance.Image = TreeNodeCreator.IMAGEINDEX_INJECTIONPORT;
            result.Tag = data;
            return result;
        }

        ///<summary>
        ///注入口ノード(子ノードのみ)を作成するメソッド
        ///</summary>
        ///<param name="nodeData">ノードデータ</param>
        ///<param name="available">ユニット有効の場合はtrueを指定。親ノードが未使用状態の場合はfalseを指定</param>
        ///<returns>注入口ノード(子ノードのみ)のUltraTreeNode</returns>
        private static UltraTreeNode CreateInjectionPortTreeChildNode(IConfigTreeNodeData nodeData, bool available)
        {
            // The injection port child shows index 5 when available and index 4 otherwise.
            InjectionPortNodeData data = nodeData as InjectionPortNodeData;
            if (data == null) return null;
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            // With available false, the child shows the same image as its parent, so there is no
            // separate inactive icon.
            result.Override.NodeAppearance.Image = (available ?
                TreeNodeCreator.IMAGEINDEX_INJECTIONPORT_CHILD : TreeNodeCreator.IMAGEINDEX_INJECTIONPORT);
            result.Tag = data;
            return result;
        }

        ///<summary>
        ///検出器ノード(親ノードのみ)を作成するメソッド
        ///</summary>
        ///<param name="nodeData">ノードデータ</param>
        ///<param name="available">ユニット有効の場合はtrueを指定。親ノードが未使用状態の場合はfalseを指定</param>
        ///<returns>検出器ノード(親ノードのみ)のUltraTreeNode</returns>
        private static UltraTreeNode CreateDetectorTreeParentNode(IConfigTreeNodeData nodeData, bool available)
        {
            // The detector parent always shows index 7.
            DetectorNodeDataCollection data = nodeData as DetectorNodeDataCollection;
            if (data == null) return null;
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            result.Override.NodeAppearance.Image = TreeNodeCreator.IMAGEINDEX_DETECTOR;
            result.Tag = data;
            return result;
        }

        ///<summary>
        ///検出器ノード(子ノードのみ)を作成するメソッド
        ///</summary>
        ///<param name="nodeData">ノードデータ</param>
        ///<param name="available">ユニット有効の場合はtrueを指定。親ノードが未使用状態の場合はfalseを指定</param>
        ///<returns>検出器ノード(子ノードのみ)のUltraTreeNode</returns>
        private static UltraTreeNode CreateDetectorTreeChildNode(IConfigTreeNodeData nodeData, bool available)
        {
            // The detector child shows index 8 when available and index 7 when not.
            DetectorNodeData data = nodeData as DetectorNodeData;
            if (data == null) return null;
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            result.Override.NodeAppearance.Image = (available ?
                TreeNodeCreator.IMAGEINDEX_DETECTOR_CHILD : TreeNodeCreator.IMAGEINDEX_DETECTOR);
            result.Tag = data;
            return result;
        }

        ///<summary>
        ///追加加熱炉ノード(親ノードのみ)を作成するメソッド
        ///</summary>
        ///<param name="nodeData">ノードデータ</param>
        ///<param name="available">ユニット有効の場合はtrueを指定。親ノードが未使用状態の場合はfalseを指定</param>
        ///<returns>追加加熱炉ノード(親ノードのみ)のUltraTreeNode</returns>
        private static UltraTreeNode CreateAdditionalHeaterTreeParentNode(IConfigTreeNodeData nodeData, bool available)
        {
            // The additional heater parent always shows index 9.
            AdditionalHeaterNodeDataCollection data = nodeData as AdditionalHeaterNodeDataCollection;
            if (data == null) return null;
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            result.Override.NodeAppearance.Image = TreeNodeCreator.IMAGEINDEX_ADDHEATER;
            result.Tag = data;
            return result;
        }

        ///<summary>
        ///追加加熱炉ノード(子ノードのみ)を作成するメソッド
        ///</summary>
        ///<param name="nodeData">ノードデータ</param>
        ///<param name="available">ユニット有効の場合はtrueを指定。親ノードが未使用状態の場合はfalseを指定</param>
        ///<returns>追加加熱炉ノード(子ノードのみ)のUltraTreeNode</returns>
        private static UltraTreeNode CreateAdditionalHeaterTreeChildNode(IConfigTreeNodeData nodeData, bool available)
        {
            // The additional heater child always shows index 10 and does not read available.
            AdditionalHeaterNodeData data = nodeData as AdditionalHeaterNodeData;
            if (data == null) return null;
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            result.Override.NodeAppearance.Image = TreeNodeCreator.IMAGEINDEX_ADDHEATER_CHILD;
            result.Tag = data;
            return result;
        }

        ///<summary>
        ///追加流路ノード(親ノードのみ)を作成するメソッド
        ///</summary>
        ///<param name="nodeData">ノードデータ</param>
        ///<param name="available">ユニット有効の場合はtrueを指定。親ノードが未使用状態の場合はfalseを指定</param>
        ///<returns>追加流路ノード(親ノードのみ)のUltraTreeNode</returns>
        private static UltraTreeNode CreateAdditionalFlowTreeParentNode(IConfigTreeNodeData nodeData, bool available)
        {
            // The additional flow parent always shows index 11.
            AdditionalFlowNodeDataCollection data = nodeData as AdditionalFlowNodeDataCollection;
            if (data == null) return null;
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            result.Override.NodeAppearance.Image = TreeNodeCreator.IMAGEINDEX_ADDFLOW;
            result.Tag = data;
            return result;
        }

        ///<summary>
        ///追加流路ノード(子ノードのみ)を作成するメソッド
        ///</summary>
        ///<param name="nodeData">ノードデータ</param>
        ///<param name="available">ユニット有効の場合はtrueを指定。親ノードが未使用状態の場合はfalseを指定</param>
        ///<returns>追加流路ノード(子ノードのみ)のUltraTreeNode</returns>
        private static UltraTreeNode CreateAdditionalFlowTreeChildNode(IConfigTreeNodeData nodeData, bool available)
        {
            // The additional flow child always shows index 12, whatever available holds.
            AdditionalFlowNodeData data = nodeData as AdditionalFlowNodeData;
            if (data == null) return null;
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            result.Override.NodeAppearance.Image = TreeNodeCreator.IMAGEINDEX_ADDFLOW_CHILD;
            result.Tag = data;
            return result;
        }

        ///<summary>
        ///分析ラインノード(親ノードのみ)を作成するメソッド
        ///</summary>
        ///<param name="nodeData">ノードデータ</param>
        ///<param name="available">ユニット有効の場合はtrueを指定。親ノードが未使用状態の場合はfalseを指定</param>
        ///<returns>分析ラインノード(親ノードのみ)のUltraTreeNode</returns>
        private static UltraTreeNode CreateAnalyticalLineTreeParentNode(IConfigTreeNodeData nodeData, bool available)
        {
            // The analytical line parent always shows index 1.
            AnalyticalLineNodeDataCollection data = nodeData as AnalyticalLineNodeDataCollection;
            if (data == null) return null;
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            result.Override.NodeAppearance.Image = TreeNodeCreator.IMAGEINDEX_ANALYTICALLINE;
            // Tag is set to nodeData, the same object the cast produced, so the stored reference
            // matches the other factories.
            result.Tag = nodeData;
            return result;
        }

        ///<summary>
        ///Aux解析ラインノード(親ノードのみ)を作成するメソッド
        ///</summary>
        ///<param name="nodeData">ノードデータ</param>
        ///<param name="available">ユニット有効の場合はtrueを指定。親ノードが未使用状態の場合はfalseを指定</param>
        ///<returns>Aux分析ラインノード(親ノードのみ)のUltraTreeNode</returns>
        private static UltraTreeNode CreateAftTreeParentNode(IConfigTreeNodeData nodeData, bool available)
        {
            // The Aft parent always shows index 13.
            AftNodeDataCollection data = nodeData as AftNodeDataCollection;
            if (data == null) return null;
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            result.Override.NodeAppearance.Image = TreeNodeCreator.IMAGEINDEX_AFT;
            result.Tag = data;
            return result;
        }

        ///<summary>
        ///Aux解析ラインノード(子ノードのみ)を作成するメソッド
        ///</summary>
        ///<param name="nodeData">ノードデータ</param>
        ///<param name="available">ユニット有効の場合はtrueを指定。親ノードが未使用状態の場合はfalseを指定</param>
        ///<returns>Aux分析ラインノード(子ノードのみ)のUltraTreeNode</returns>
        private static UltraTreeNode CreateAftTreeChildNode(IConfigTreeNodeData nodeData, bool available)
        {
            // The Aft child shows index 14 when available and index 13 when not.
            AftNodeData data = nodeData as AftNodeData;
            if (data == null) return null;
            UltraTreeNode result = new UltraTreeNode(data.NodeKey, data.NodeText);
            // Example: a disabled Aft unit built with available false shows index 13, like its
            // parent collection.
            result.Override.NodeAppearance.Image = (available ?
                TreeNodeCreator.IMAGEINDEX_AFT_CHILD : TreeNodeCreator.IMAGEINDEX_AFT);
            result.Tag = data;
            return result;
        }

        #region メンバー定数
        /// <summary>
        /// The values are positions in the tree's image list, so the order of that list must match
        /// these numbers. No constant here uses index 6.
        /// </summary>
        private static readonly int IMAGEINDEX_GC_CHILD = 0;					//子ノードGCユニットのイメージインデックス
        /// <summary>
        /// The analytical line parent uses index 1 and has no child counterpart.
        /// </summary>
        private static readonly int IMAGEINDEX_ANALYTICALLINE = 1;			//親ノード分析ラインのイメージインデックス
        /// <summary>
        /// The autosampler parent uses index 2. It is also the inactive image for autosampler child
        /// nodes.
        /// </summary>
        private static readonly int IMAGEINDEX_AUTOSAMPLER = 2;				//親ノードオートサンプラのイメージインデックス
        private static readonly int IMAGEINDEX_AUTOSAMPLER_CHILD = 3;			//子ノードオートサンプラのイメージインデックス
        /// <summary>
        /// The injection port parent uses index 4. It is also reused for unavailable injection port
        /// children.
        /// </summary>
        private static readonly int IMAGEINDEX_INJECTIONPORT = 4;				//親ノード注入口のイメージインデックス
        private static readonly int IMAGEINDEX_INJECTIONPORT_CHILD = 5;		//子ノード注入口のイメージインデックス
        /// <summary>
        /// The detector uses index 7 and later indexes, skipping 6.
        /// </summary>
        private static readonly int IMAGEINDEX_DETECTOR = 7;					//親ノード検出器のイメージインデックス
        private static readonly int IMAGEINDEX_DETECTOR_CHILD = 8;			//子ノード検出器のイメージインデックス
        /// <summary>
        /// The heater parent uses index 9. The heater child never falls back to it.
        /// </summary>
        private static readonly int IMAGEINDEX_ADDHEATER = 9;					//親ノード加熱炉のイメージインデックス
        private static readonly int IMAGEINDEX_ADDHEATER_CHILD = 10;			//子ノード加熱炉のイメージインデックス
        /// <summary>
        /// The flow parent uses index 11. The flow child never falls back to it.
        /// </summary>
        private static readonly int IMAGEINDEX_ADDFLOW = 11;					//親ノード流路のイメージインデックス
        private static readonly int IMAGEINDEX_ADDFLOW_CHILD = 12;			//子ノード流路のイメージインデックス
        /// <summary>
        /// The Aft parent uses index 13. It is also the image for unavailable Aft child nodes.
        /// </summary>
        private static readonly int IMAGEINDEX_AFT = 13;						//親ノードAux分析ラインのイメージインデックス
        /// <summary>
        /// The highest index in use is 14, so the tree's image list needs at least fifteen entries
        /// for every node kind to show.
        /// </summary>
        private static readonly int IMAGEINDEX_AFT_CHILD = 14;					//子ノードAux分析ラインのイメージインデックス
        #endregion
    }
}
