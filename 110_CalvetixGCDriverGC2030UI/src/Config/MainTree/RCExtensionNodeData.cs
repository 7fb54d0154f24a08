/*
 * Tree node for an extension unit in the configuration tree, typed as an autosampler node. Its
 * key, text and order come from the extension's ID and name. A line assignment is written both to
 * the extension and to the line view model found through Service.Find. ShowProperty opens the
 * extension's own dialog, and Create(bool) builds the tree node that carries this object in its
 * Tag.
 */
using Infragistics.Win.UltraWinTree;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
	/// <summary>
	/// Tree node of an extension unit (headspace sampler) used as the autosampler of a line; its
	/// settings are shown by the extension's own configuration window.
	/// </summary>
	public class RCExtensionNodeData : ConfigTreeNodeDataBase, IConfigTreeNodeDataExtension
	{
		/// <summary>
		/// Base of the node order, to which the extension ID is added. For example, an ID of 3
		/// gives order 153.
		/// </summary>
		private static readonly long NODENUMBER = 150;

		private IExtensionConfig _extension;
		private ConfigTreeData _treeData;

		private RCExtensionNodeData(ConfigTreeArgument argInfo, IExtensionConfig extension, ConfigTreeData treeData)
			: base(argInfo, ConfigTreeNodeKeyCreator.GetChildNodeKey(extension.GetID()), extension.GetName(), true, NODENUMBER + (int)extension.GetID())
		{
			_extension = extension;
			_treeData = treeData;
			this.NodeType = ConfigTreeNodeType.Autosampler;
		}

		/// <summary>
		/// Returns null for a null extension, so callers, including Clone, can receive null.
		/// </summary>
		public static RCExtensionNodeData Create(ConfigTreeArgument argInfo, IExtensionConfig extension, ConfigTreeData treeData)
		{
			if (extension == null)
			{
				return null;
			}
			return new RCExtensionNodeData(argInfo, extension, treeData);
		}

		public bool HasProperty
		{
			get { return true; }
		}

		/// <summary>
		/// Shows the extension's configuration window; true when a setting was changed.
		/// </summary>
		public bool ShowProperty(bool readOnly)
		{
			using (var frame = new RCExtensionConfigUIFrame(_extension, readOnly))
			{
				var result = frame.ShowDialog();
				// Cancel, or OK with nothing changed, reports false.
				return result == System.Windows.Forms.DialogResult.OK && frame.IsDirty();
			}
		}

		public IConfigTreeNodeData Clone()
		{
			// The clone shares the same extension and tree data objects; only the node wrapper is
			// new.
			return Create(this.ArgInfo, _extension, _treeData);
		}

		public long GetNodeOrder() { return NodeNumber; }
		public string GetNodeKey() { return NodeKey; }
		public string GetNodeText() { return NodeText; }
		public ConfigTreeNodeType GetNodeType() { return NodeType; }
		public bool IsMovable() { return Movable; }

		public void AddLineData(int lineNo)
		{
			SetLineNo(lineNo);
		}

		public void RemoveLineData()
		{
			// Only the view model is reset to NotInLine; the extension itself is not told.
			SetLineValue(ELineNo.NotInLine);
		}

		public void SetNodeText()
		{
			this.NodeText = _extension.GetName();
		}

		public UltraTreeNode Create(bool isAvailable)
		{
			UltraTreeNode result = new UltraTreeNode(NodeKey, NodeText);
			// The Tag links the tree node back to this data object.
			result.Tag = this;
			return result;
		}

		public EDllID GetExtensionID()
		{
			return _extension.GetID();
		}

		public void SetUsing(bool isUsing)
		{
			_extension.SetUsing(isUsing);
		}

		public void SetLineNo(int lineNo)
		{
			_extension.SetLine(lineNo);
			// The int is cast to ELineNo, so lineNo must match that enum's values.
			SetLineValue((ELineNo)lineNo);
		}

		private void SetLineValue(ELineNo lineNo)
		{
			// Looks up the view model of the HSS line setting by its ID. If none is found, the
			// view is left as it is.
			var lineViewModel = Service.Find(ArgInfo.ConfigData.Modules.GCAutoSamplers.ExtHSS.LineNo.GetID(), ArgInfo.ConfigViewModel) as ViewModelEnum;
			if (lineViewModel != null)
			{
				lineViewModel.Value = lineNo.ToString();
			}
		}
	}
}
