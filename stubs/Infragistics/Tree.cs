// Stand-in for the Infragistics control library (Infragistics.Win.UltraWinTree): the tree over a TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum NodePosition { First, Last, Previous, Next }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
        public SelectedNodesCollection NewSelections { get; private set; }
    }

    public class SelectedNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly List<UltraTreeNode> _nodes;
        internal SelectedNodesCollection(List<UltraTreeNode> nodes) { _nodes = nodes; }
        public int Count { get { return _nodes.Count; } }
        public UltraTreeNode this[int index] { get { return _nodes[index]; } }
        public IEnumerator<UltraTreeNode> GetEnumerator() { return _nodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _nodes.GetEnumerator(); }
    }

    /// <summary>Node settings; the node appearance's image index and bold/underline font are shown.</summary>
    public class NodeOverride
    {
        private AppearanceBase _nodeAppearance;
        public AppearanceBase NodeAppearance { get { return _nodeAppearance ?? (_nodeAppearance = new Appearance()); } set { _nodeAppearance = value; } }
        internal bool HasAppearance { get { return _nodeAppearance != null; } }
    }

    /// <summary>The nodes under a tree or a node, wrapping the TreeView's node collection.</summary>
    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly TreeNodeCollection _nodes;

        internal TreeNodesCollection(TreeNodeCollection nodes) { _nodes = nodes; }

        public int Count { get { return _nodes.Count; } }
        public UltraTreeNode this[int index] { get { return (UltraTreeNode)_nodes[index]; } }
        public UltraTreeNode this[string key] { get { return _nodes[key] as UltraTreeNode; } }

        /// <summary>
        /// Duplicate keys are accepted here, and GetNodeByKey then returns the first match, unlike
        /// the library, which throws when a node key already exists in the tree.
        /// </summary>
        public UltraTreeNode Add(UltraTreeNode node) { _nodes.Add(node); node.ApplyAppearance(true); return node; }
        public UltraTreeNode Add(string key, string text) { return Add(new UltraTreeNode(key, text)); }
        public void Insert(int index, UltraTreeNode node) { _nodes.Insert(index, node); node.ApplyAppearance(true); }
        public void Remove(UltraTreeNode node) { _nodes.Remove(node); }
        public void RemoveAt(int index) { _nodes.RemoveAt(index); }
        public void Clear() { _nodes.Clear(); }
        public bool Exists(string key) { return _nodes.ContainsKey(key); }
        public int IndexOf(UltraTreeNode node) { return _nodes.IndexOf(node); }

        public IEnumerator<UltraTreeNode> GetEnumerator() { foreach (TreeNode node in _nodes) yield return (UltraTreeNode)node; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Node keyed by Key (the TreeNode's Name).</summary>
    public class UltraTreeNode : TreeNode
    {
        private readonly NodeOverride _override = new NodeOverride();
        private TreeNodesCollection _nodes;

        public UltraTreeNode() { }
        public UltraTreeNode(string key) { Name = key; }
        public UltraTreeNode(string key, string text) : base(text) { Name = key; }

        public string Key { get { return Name; } set { Name = value; } }
        public NodeOverride Override { get { return _override; } }
        public new TreeNodesCollection Nodes { get { return _nodes ?? (_nodes = new TreeNodesCollection(base.Nodes)); } }
        public new UltraTreeNode Parent { get { return base.Parent as UltraTreeNode; } }

        public bool Selected
        {
            get { return TreeView != null && TreeView.SelectedNode == this; }
            // Setting false clears whichever node is selected, even another one, unlike the
            // library, where it deselects only this node.
            set { UltraTree tree = TreeView as UltraTree; if (tree != null) tree.SelectNode(value ? this : null); }
        }

        /// <summary>Moves this node beside the given node: first or last among its siblings, or before or after it.</summary>
        public void Reposition(UltraTreeNode node, NodePosition position)
        {
            TreeNodeCollection siblings = node.base_ParentNodes;
            if (siblings == null) return;
            bool selected = Selected;
            TreeView tree = TreeView ?? node.TreeView;
            Remove();
            int index;
            switch (position)
            {
                case NodePosition.First: index = 0; break;
                case NodePosition.Previous: index = Math.Max(0, siblings.IndexOf(node)); break;
                case NodePosition.Next: index = siblings.IndexOf(node) + 1; break;
                default: index = siblings.Count; break;
            }
            siblings.Insert(Math.Min(index, siblings.Count), this);
            if (selected && tree != null) tree.SelectedNode = this;
        }

        internal TreeNodeCollection base_ParentNodes
        {
            get { return base.Parent != null ? base.Parent.Nodes : TreeView != null ? TreeView.Nodes : null; }
        }

        /// <summary>Shows the node appearance: the image (an index or key of the tree's image list) and bold or underlined text.</summary>
        internal void ApplyAppearance(bool deep)
        {
            // The appearance is read only when a node is added or inserted, and on ExpandAll, so
            // later changes show nothing until then, unlike the library, which redraws on any
            // change.
            if (_override.HasAppearance)
            {
                AppearanceBase appearance = _override.NodeAppearance;
                if (appearance.Image is int) ImageIndex = SelectedImageIndex = (int)appearance.Image;
                else if (appearance.Image is string) ImageKey = SelectedImageKey = (string)appearance.Image;
                FontStyle style = FontStyle.Regular;
                if (appearance.FontData.Bold == DefaultableBoolean.True) style |= FontStyle.Bold;
                if (appearance.FontData.Underline == DefaultableBoolean.True) style |= FontStyle.Underline;
                if (TreeView != null && (style != FontStyle.Regular || NodeFont != null)) NodeFont = new Font(TreeView.Font, style);
            }
            if (deep) foreach (TreeNode child in base.Nodes) { UltraTreeNode node = child as UltraTreeNode; if (node != null) node.ApplyAppearance(true); }
        }
    }

    public class UltraTree : TreeView, ISupportInitialize, UltraControlBase
    {
        private TreeNodesCollection _nodes;
        private TreeNode _lastSelected;

        public UltraTree() { HideSelection = false; UseAppStyling = true; }

        /// <summary>
        /// The arguments hold at most one node here, unlike the library, whose tree can have many
        /// nodes selected at once.
        /// </summary>
        public new event AfterNodeSelectEventHandler AfterSelect;

        public new TreeNodesCollection Nodes { get { return _nodes ?? (_nodes = new TreeNodesCollection(base.Nodes)); } }
        public UltraTreeNode ActiveNode { get { return SelectedNode as UltraTreeNode; } set { SelectNode(value); } }
        /// <summary>
        /// StyleLibraryName and UseAppStyling are only stored here, while the library applies app
        /// styling from them.
        /// </summary>
        public string StyleLibraryName { get; set; }
        public bool UseAppStyling { get; set; }

        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        public UltraTreeNode GetNodeByKey(string key)
        {
            TreeNode[] found = base.Nodes.Find(key, true);
            return found.Length == 0 ? null : found[0] as UltraTreeNode;
        }

        public UltraTreeNode GetNodeFromPoint(int x, int y) { return GetNodeAt(x, y) as UltraTreeNode; }
        public UltraTreeNode GetNodeFromPoint(Point point) { return GetNodeAt(point) as UltraTreeNode; }
        public void ResetNodes() { base.Nodes.Clear(); }

        public new void ExpandAll()
        {
            foreach (UltraTreeNode node in Nodes) node.ApplyAppearance(true);
            base.ExpandAll();
        }

        /// <summary>Selects a node; AfterSelect follows even where the TreeView raises nothing (no handle yet).</summary>
        internal void SelectNode(UltraTreeNode node)
        {
            SelectedNode = node;
            if (_lastSelected != node) RaiseAfterSelect(node);
        }

        private void RaiseAfterSelect(TreeNode node)
        {
            _lastSelected = node;
            List<UltraTreeNode> selected = new List<UltraTreeNode>();
            if (node is UltraTreeNode) selected.Add((UltraTreeNode)node);
            if (AfterSelect != null) AfterSelect(this, new SelectEventArgs(new SelectedNodesCollection(selected)));
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            RaiseAfterSelect(e.Node);
        }
    }
}
