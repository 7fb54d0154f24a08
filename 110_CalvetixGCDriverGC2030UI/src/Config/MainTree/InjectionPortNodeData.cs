/*
 * Describes one injection port as a configuration tree node, with its text taken from the port's
 * name view model and its sort order from 200 plus the port number. Create returns null when the
 * name view model is missing, so Clone can return null too. ShowProperty opens the port's settings
 * in a dialog and rolls back to a snapshot on Cancel. The line and name methods read or write the
 * port module's entries in the shared configuration view model.
 */
using Infragistics.Win.UltraWinTree;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex.GC2Def;
using System;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
	/// <summary>
	/// Injノードに対する情報
	/// </summary>
	public class InjectionPortNodeData : ConfigTreeNodeDataBase, IConfigTreeNodeData
	{
		/// <summary>
		/// Base of the sort order. Injection port nodes fall between the GC node at 0 and AFT nodes
		/// at 250 and above.
		/// </summary>
		private static readonly long NODENUMBER = 200;

		private InjNo _port;
		/// <summary>
		/// 注入口
		/// </summary>
		public InjNo Port
		{
			get { return _port; }
			set
			{
				_port = value;
				// Each assignment recomputes the order, for example a port with value 5 sorts as
				// 205.
				NodeNumber = NODENUMBER + (int)_port;
			}
		}

		private InjectionPortNodeData(
			ConfigTreeArgument argInfo,
			string key,
			string text,
			bool movable,
			long number)
			: base(argInfo, key, text, movable, number)
		{
			// Setting Port to 0 makes NodeNumber 200 until Create assigns the real port.
			Port = 0;
			this.NodeType = ConfigTreeNodeType.InjectionPort;
		}
		/// <summary>
		/// Injノードデータ作成
		/// </summary>
		/// <param name="argInfo"></param>
		/// <param name="port">指定の注入口を配置</param>
		/// <returns></returns>
		public static InjectionPortNodeData Create(
			ConfigTreeArgument argInfo,
			InjNo port)
		{

			// The key depends only on the port, so it is built before the name lookup even though
			// a missing name discards it.
			string key = ConfigTreeNodeKeyCreator.GetChildNodeKey(port);
			string text = String.Empty;
			IViewModelString name = (ConfigTreeNodeDataBase.Service.Find(
				argInfo.ConfigData.Modules.GCInjs.GetModuleConfig(port).Name.GetID(),
				argInfo.ConfigViewModel) as IViewModelString);
			if (name == null)
			{
				// No node is made without a name view model, and callers must handle null.
				return null;
			}
			text = name.Value;

			var data = new InjectionPortNodeData(argInfo, key, text, true, NODENUMBER);
			data.Port = port;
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

            InjUIContents cfgUI = new InjUIContents(Port);
            // The snapshot must be taken before the dialog opens so that Cancel can undo every
            // edit made in it.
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

            // Returns true only for OK with a dirty view model. Cancel and any other result return
            // false.
            return isChanged;
		}
		/// <summary>
		/// ノードの新規作成
		/// </summary>
		/// <param name="available">使用できるかどうか</param>
		public UltraTreeNode CreateNode(bool available)
		{
			return TreeNodeCreator.CreateByNodeData(this, available);
		}

		public IConfigTreeNodeData Clone()
		{
			return InjectionPortNodeData.Create(this.ArgInfo, this.Port);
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
			ViewModelEnum lineViewModel = (ConfigTreeNodeDataBase.Service.Find(
				    ArgInfo.ConfigData.Modules.GCInjs.GetModuleConfig(this._port).LineNo.GetID(),
				    ArgInfo.ConfigViewModel) as ViewModelEnum);
			if (lineViewModel != null)
			{
				// Stores the enum member name for lineNo. An integer with no defined ELineNo
				// member is written as its digits.
				lineViewModel.Value = ((ELineNo)lineNo).ToString();
			}
		}

		public void RemoveLineData()
		{
			ViewModelEnum lineViewModel = (ConfigTreeNodeDataBase.Service.Find(
				ArgInfo.ConfigData.Modules.GCInjs.GetModuleConfig(this._port).LineNo.GetID(),
				ArgInfo.ConfigViewModel) as ViewModelEnum);
			if (lineViewModel != null)
			{
				// Removal writes the name of ELineNo value 0 rather than emptying the entry.
				lineViewModel.Value = ((ELineNo)0).ToString();
			}
		}

		public void SetNodeText()
		{
			IViewModelString nameViewModel = (ConfigTreeNodeDataBase.Service.Find(
				ArgInfo.ConfigData.Modules.GCInjs.GetModuleConfig(this._port).Name.GetID(),
				ArgInfo.ConfigViewModel) as IViewModelString);
			if (nameViewModel != null)
			{
				// Refreshes the cached text after the name is edited. If no name view model is
				// found, the old text stays.
				this.NodeText = nameViewModel.Value;
			}
		}

		#endregion
		#endregion
	}
}
