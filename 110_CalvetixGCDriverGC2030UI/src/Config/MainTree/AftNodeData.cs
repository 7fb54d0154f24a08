/*
 * Describes one AFT module as a configuration tree node, with its text taken from the module's
 * name view model and its sort order from its port number. Create is the only way to build one,
 * and it returns null when no name view model is found, so Clone can also return null.
 * ShowProperty edits the module in a dialog against a snapshot of the shared configuration view
 * model. AddLineData, RemoveLineData and SetNodeText write or read the module's line and name
 * entries in that same view model.
 */
using Infragistics.Win.UltraWinTree;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
	/// <summary>
	/// AFTノードに対する情報
	/// </summary>
	public class AftNodeData : ConfigTreeNodeDataBase, IConfigTreeNodeData
	{
		/// <summary>
		/// This is the base of the sort order, and Port adds its number to it, so AFT3 sorts as
		/// 253.
		/// </summary>
		private static readonly long NODENUMBER = 250;

		private AFTNo _port;
		/// <summary>
		/// AFT
		/// </summary>
		public AFTNo Port
		{
			get { return _port; }
			set
			{
				_port = value;
				// NodeNumber is recomputed on every Port assignment, so the number passed to the
				// constructor is overwritten when Create sets Port.
				NodeNumber = NODENUMBER + (int)_port;
			}
		}

		private AftNodeData(
			ConfigTreeArgument argInfo,
			string key,
			string text,
			bool movable,
			long number)
			: base(argInfo, key, text, movable, number)
		{
			// Setting Port to 0 makes NodeNumber 250 until Create assigns the real port.
			Port = 0;
			this.NodeType = ConfigTreeNodeType.Aft;
		}
		/// <summary>
		/// AFTノードデータ作成
		/// </summary>
		/// <param name="argInfo"></param>
		/// <param name="port">AFT</param>
		/// <returns></returns>
		public static AftNodeData Create(
			ConfigTreeArgument argInfo,
			AFTNo port)
		{
			IViewModelString cfgName = ConfigTreeNodeDataBase.Service.Find(
				    argInfo.ConfigData.Modules.GCAFTs.GetModuleConfig(port).Name.GetID(),
				    argInfo.ConfigViewModel) as IViewModelString;
			if (cfgName == null)
			{
				// With no name view model no node is made, and callers of Create and Clone must
				// handle null.
				return null;
			}
			string key = ConfigTreeNodeKeyCreator.GetChildNodeKey(port);
			string text = cfgName.Value;

			var data = new AftNodeData(argInfo, key, text, true, NODENUMBER);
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

            AftUIContents cfgUI = new AftUIContents(this.Port);
            // The snapshot lets Cancel undo every edit made in the dialog. Any result other than
            // OK or Cancel keeps the edits and returns false.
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
			return AftNodeData.Create(this.ArgInfo, this.Port);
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
				    ArgInfo.ConfigData.Modules.GCAFTs.GetModuleConfig(this._port).LineNo.GetID(),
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
				ArgInfo.ConfigData.Modules.GCAFTs.GetModuleConfig(this._port).LineNo.GetID(),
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
				ArgInfo.ConfigData.Modules.GCAFTs.GetModuleConfig(this._port).Name.GetID(),
				ArgInfo.ConfigViewModel) as IViewModelString);
			if (nameViewModel != null)
			{
				// If no name view model is found, the old text stays.
				this.NodeText = nameViewModel.Value;
			}
		}


		#endregion
		#endregion
	}
}
