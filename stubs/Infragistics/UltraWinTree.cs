// Stand-in for Infragistics.Win.UltraWinTree (UltraTree, UltraTreeNode) over WinForms' TreeView.
// Check boxes have three states: an Indeterminate node shows a ticked box in grey text.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum NodeStyle { Default, Standard, CheckBox }
    public enum ViewStyle { Default, Standard }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);
    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

    public class SelectEventArgs : EventArgs { }

    /// <summary>
    /// These arguments carry no nodes, whereas Infragistics passes the nodes about to be selected.
    /// </summary>
    public class BeforeSelectEventArgs : CancelEventArgs { }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
        public UltraTreeNode TreeNode { get; private set; }
    }

    public class UltraTreeColumnSet { }

    public class UltraTreeColumnSettings
    {
        public UltraTreeColumnSet RootColumnSet { get; set; }
    }

    /// <summary>Settings of a tree or of one node: node style and the node image.</summary>
    public class Override
    {
        private NodeStyle nodeStyle;
        internal UltraTree Tree;

        public NodeStyle NodeStyle
        {
            get { return nodeStyle; }
            // Only the tree's own override switches check boxes; a node's override has no tree, so
            // a check box style set on one node changes nothing, whereas Infragistics gives that
            // node its own style.
            set { nodeStyle = value; if (Tree != null) Tree.CheckBoxes = value == NodeStyle.CheckBox; }
        }

        /// <summary>
        /// Multiline is only stored; node text is not wrapped by the stub.
        /// </summary>
        public DefaultableBoolean Multiline { get; set; }
        public Appearance NodeAppearance { get; } = new Appearance();
    }

    public class TreeNodesCollection : IEnumerable
    {
        private readonly TreeNodeCollection nodes;
        internal TreeNodesCollection(TreeNodeCollection nodes) { this.nodes = nodes; }
        public int Count { get { return nodes.Count; } }
        public UltraTreeNode this[int index] { get { return (UltraTreeNode)nodes[index]; } }

        public UltraTreeNode Add(UltraTreeNode node)
        {
            nodes.Add(node);
            node.ApplyAppearance();
            return node;
        }

        public void Clear() { nodes.Clear(); }
        public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
    }

    /// <summary>The selected node of the tree (none or one).</summary>
    public class SelectedNodesCollection
    {
        private readonly UltraTree tree;
        internal SelectedNodesCollection(UltraTree tree) { this.tree = tree; }
        public int Count { get { return tree.SelectedNode == null ? 0 : 1; } }

        public UltraTreeNode this[int index]
        {
            get
            {
                if (index != 0 || tree.SelectedNode == null) throw new ArgumentOutOfRangeException("index");
                return (UltraTreeNode)tree.SelectedNode;
            }
        }

        public void Clear() { tree.SelectedNode = null; }
    }

    public class UltraTreeNode : TreeNode
    {
        private CheckState checkedState;
        private Override nodeOverride;

        public UltraTreeNode() { }

        public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }
        public new UltraTreeNode Parent { get { return (UltraTreeNode)base.Parent; } }

        public UltraTreeNode RootNode
        {
            get { UltraTreeNode node = this; while (node.Parent != null) node = node.Parent; return node; }
        }

        public bool Selected
        {
            get { return IsSelected; }
            set
            {
                if (TreeView == null) return;
                if (value) TreeView.SelectedNode = this;
                else if (IsSelected) TreeView.SelectedNode = null;
            }
        }

        public Override Override
        {
            get { return nodeOverride ?? (nodeOverride = new Override()); }
        }

        /// <summary>Ticked, unticked or partly ticked; a change raises the tree's AfterCheck.</summary>
        public CheckState CheckedState
        {
            get { return checkedState; }
            set
            {
                if (checkedState == value) return;
                checkedState = value;
                ShowState();
                UltraTree tree = TreeView as UltraTree;
                if (tree != null) tree.RaiseAfterCheck(this);
            }
        }

        internal void SetStateFromBox()
        {
            CheckedState = Checked ? CheckState.Checked : CheckState.Unchecked;
        }

        internal void ShowState()
        {
            UltraTree tree = TreeView as UltraTree;
            if (tree != null) tree.Showing = true;
            try
            {
                Checked = checkedState != CheckState.Unchecked;
                ForeColor = checkedState == CheckState.Indeterminate ? SystemColors.GrayText : Color.Empty;
            }
            finally
            {
                if (tree != null) tree.Showing = false;
            }
        }

        internal void ApplyAppearance()
        {
            // The node image is applied only when the node is added through Nodes.Add, so an image
            // set on its override afterwards is not shown, unlike Infragistics.
            object image = nodeOverride == null ? null : nodeOverride.NodeAppearance.Image;
            if (image is int) { ImageIndex = (int)image; SelectedImageIndex = (int)image; }
            else if (image is string) { ImageKey = (string)image; SelectedImageKey = (string)image; }
            ShowState();
            foreach (UltraTreeNode child in Nodes) child.ApplyAppearance();
        }
    }

    public class UltraTree : TreeView, ISupportInitialize
    {
        private Override treeOverride;
        private Appearance appearance = new Appearance();
        internal bool Showing;

        public UltraTree()
        {
            Override = new Override();
        }

        public new event AfterNodeSelectEventHandler AfterSelect;
        public new event BeforeNodeSelectEventHandler BeforeSelect;
        public new event AfterNodeChangedEventHandler AfterCheck;

        public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }
        public SelectedNodesCollection SelectedNodes { get { return new SelectedNodesCollection(this); } }
        public UltraTreeColumnSettings ColumnSettings { get; } = new UltraTreeColumnSettings();
        /// <summary>
        /// These settings are only stored and don't change how the tree is drawn.
        /// </summary>
        public bool FlatMode { get; set; }
        public Size LeftImagesSize { get; set; }
        public Color ExpansionIndicatorColor { get; set; }
        public ViewStyle ViewStyle { get; set; }

        /// <summary>The tree's look; an image key or index becomes the default node image.</summary>
        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                if (value.Image is string) ImageKey = SelectedImageKey = (string)value.Image;
                else if (value.Image is int) ImageIndex = SelectedImageIndex = (int)value.Image;
            }
        }

        public Override Override
        {
            get { return treeOverride; }
            set
            {
                treeOverride = value;
                value.Tree = this;
                CheckBoxes = value.NodeStyle == NodeStyle.CheckBox;
            }
        }

        internal void RaiseAfterCheck(UltraTreeNode node)
        {
            AfterCheck?.Invoke(this, new NodeEventArgs(node));
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            BeforeSelectEventArgs args = new BeforeSelectEventArgs();
            BeforeSelect?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            AfterSelect?.Invoke(this, new SelectEventArgs());
        }

        /// <summary>A click on the tree raises Click once the clicked node is selected.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!GetStyle(ControlStyles.StandardClick)) OnClick(e);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            UltraTreeNode node = e.Node as UltraTreeNode;
            if (!Showing && node != null) node.SetStateFromBox();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
