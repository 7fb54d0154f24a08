/*
 * Describes the GC node of the configuration tree for one device model, with its text taken from a
 * resource string named after the model and a fixed sort order of 0. It has no line or name
 * entries of its own, so AddLineData, RemoveLineData and SetNodeText do nothing. ShowProperty
 * edits general settings in a dialog against a snapshot of the shared configuration view model.
 * Clone rebuilds the node from its model and its extension list.
 */
using Infragistics.Win.UltraWinTree;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericUI;
using System;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
	/// <summary>
	/// GCノードに対する情報
	/// </summary>
	public class GCNodeData : ConfigTreeNodeDataBase, IConfigTreeNodeData
	{
		private static readonly long NODENUMBER = 0;

		public EGCZModel DeviceID { get; set; }
		/// <summary>
		/// Each node owns its own list, and the constructor copies the caller's items into it, so
		/// later changes to the caller's list do not reach the node.
		/// </summary>
		private List<IExtensionConfig> _extensionCollection = new List<IExtensionConfig>();

        private GCNodeData(
			ConfigTreeArgument argInfo,
			string key,
			string text,
			bool movable,
			long number,
			List<IExtensionConfig> extensionCollection)
			: base(argInfo, key, text, movable, number)
		{
			this.NodeType = ConfigTreeNodeType.GC;
			// Pins the number to 0, so the GC node sorts before the 200-based injection port nodes
			// and the 250-based AFT nodes.
			this.NodeNumber = NODENUMBER;

			extensionCollection.ForEach(one => _extensionCollection.Add(one));
		}
		/// <summary>
		/// GCノードデータ作成
		/// </summary>
		/// <param name="argInfo"></param>
		/// <param name="deviceId">機種ID</param>
		/// <param name="extensionCollection">機種毎の拡張情報郡</param>
		/// <returns></returns>
		public static GCNodeData Create(
			ConfigTreeArgument argInfo,
			EGCZModel deviceId,
			List<IExtensionConfig> extensionCollection)
		{
			string key = ConfigTreeNodeKeyCreator.GetChildNodeKey(deviceId);
			// The text comes from a resource keyed by the enum name, not from the view model,
			// which is why SetNodeText has nothing to refresh.
			string text = argInfo.Resource.GetString(deviceId.ToString());

			// Passing false makes every GC node fixed in place.
			var data = new GCNodeData(argInfo, key, text, false, NODENUMBER, extensionCollection);
			data.DeviceID = deviceId;
			return data;
		}
		#region メンバ
		#region IConfigTreeNodeData メンバ
        /// <summary>
        /// 機種個別用プロパティページの表示
        /// </summary>
        /// <param name="readOnly">リードオンリー状態で表示するか否か</param>
		public bool ShowProperty(bool readOnly)
		{
            bool isChanged = false;

            GeneralUIContents cfgUI = new GeneralUIContents(ArgInfo.ConfigUIOption);
            // Cancel restores this snapshot. OK returns IsDirty, so pressing OK without making
            // changes returns false.
            ArgInfo.ConfigViewModel.TakeSnapShot();
            cfgUI.UpdateUI(ArgInfo.ConfigViewModel);
            using (GC2030DlgUI dlg = new GC2030DlgUI(cfgUI))
            {
                System.Windows.Forms.DialogResult result = dlg.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    // ビューモデルの操作履歴を取り消して確定内容へ戻す
                    ArgInfo.ConfigViewModel.ResetToSnapShot();
                }
                else if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // 内容が変更されたか否かを返却する
                    isChanged = ArgInfo.ConfigViewModel.IsDirty;
                }
            }

            return isChanged;
		}
		public UltraTreeNode CreateNode(bool available)
		{
			return TreeNodeCreator.CreateByNodeData(this, available);
		}

		public IConfigTreeNodeData Clone()
		{
			// Passes its own list, which the new node copies again, so clones share no list with
			// the original.
			return GCNodeData.Create(this.ArgInfo, this.DeviceID, this._extensionCollection);
		}

		public long GetNodeOrder()
		{
			return NodeNumber;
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
			return NodeType;
		}

		public bool IsMovable()
		{
			return Movable;
		}

		public bool HasProperty
		{
			get
			{
				return true;
			}
		}

		public void AddLineData(int lineNo)
		{
			return;
		}

		public void RemoveLineData()
		{
			return;
        }

		public void SetNodeText()
		{
			return;
        }

        #endregion
        #endregion
    }
}
