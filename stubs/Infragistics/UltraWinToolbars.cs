// Stand-in for Infragistics.Win.UltraWinToolbars: the toolbars manager shows its toolbars' tools as
// a ToolStrip in DockWithinContainer (in its top dock area when it has one) and raises ToolClick
// with the clicked tool.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolDisplayStyle { Default, ImageAndText, TextOnlyAlways, DefaultForToolType }
    public enum DockedPosition { Left, Right, Top, Bottom }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }

    public class AppearancesSmall
    {
        public Appearance Appearance { get; set; }
    }

    /// <summary>The properties a tool shares with every instance of the same key.</summary>
    public class SharedProps
    {
        private bool enabled = true;
        internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();

        /// <summary>
        /// Only Enabled reaches the built buttons; a caption or image set after the strip is built
        /// doesn't change them, whereas Infragistics updates its tools.
        /// </summary>
        public string Caption { get; set; }
        public string CustomizerCaption { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; foreach (ToolStripItem item in Items) item.Enabled = value; }
        }
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    public abstract class ToolBase
    {
        private readonly SharedProps sharedProps = new SharedProps();
        internal UltraToolbarsManager Manager;

        protected ToolBase(string key) { Key = key; }

        public string Key { get; private set; }
        public InstanceProps InstanceProps { get; } = new InstanceProps();

        /// <summary>The shared properties of the manager's tool with this key.</summary>
        public SharedProps SharedProps
        {
            get
            {
                ToolBase root = Manager == null ? null : Manager.Tools.Find(Key);
                return root == null || root == this ? sharedProps : root.sharedProps;
            }
        }

        public SharedProps SharedPropsInternal { get { return SharedProps; } }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class ToolsCollection
    {
        private readonly List<ToolBase> tools = new List<ToolBase>();
        private readonly UltraToolbarsManager manager;
        internal ToolsCollection(UltraToolbarsManager manager) { this.manager = manager; }

        public int Count { get { return tools.Count; } }
        public ToolBase this[int index] { get { return tools[index]; } }

        public void AddRange(ToolBase[] range)
        {
            foreach (ToolBase tool in range) tool.Manager = manager;
            tools.AddRange(range);
        }

        internal ToolBase Find(string key) { return tools.Find(t => t.Key == key); }
        internal IEnumerable<ToolBase> All { get { return tools; } }
    }

    public class ToolbarSettings
    {
        public TextPlacement CaptionPlacement { get; set; }
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key) { Key = key; Tools = new ToolsCollection(null); }

        public string Key { get; private set; }
        /// <summary>
        /// Docked row and column are only stored, and the stub places toolbars by their order in
        /// the collection.
        /// </summary>
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public string Text { get; set; }
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        public ToolsCollection Tools { get; private set; }
    }

    public class ToolbarsCollection
    {
        private readonly List<UltraToolbar> toolbars = new List<UltraToolbar>();
        private readonly UltraToolbarsManager manager;
        internal ToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }

        public int Count { get { return toolbars.Count; } }
        public UltraToolbar this[int index] { get { return toolbars[index]; } }

        public void AddRange(UltraToolbar[] range)
        {
            foreach (UltraToolbar toolbar in range)
                foreach (ToolBase tool in toolbar.Tools.All) tool.Manager = manager;
            toolbars.AddRange(range);
        }

        internal IEnumerable<UltraToolbar> All { get { return toolbars; } }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private UltraToolbarsDockArea topArea;
        private ToolStrip strip;

        public UltraToolbarsManager() { Toolbars = new ToolbarsCollection(this); Tools = new ToolsCollection(this); }
        public UltraToolbarsManager(IContainer container) : this() { container.Add(this); }

        public event ToolClickEventHandler ToolClick;

        public int DesignerFlags { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public System.Windows.Forms.Control DockWithinContainer { get; set; }
        public ToolbarsCollection Toolbars { get; private set; }
        public ToolsCollection Tools { get; private set; }

        internal void Register(UltraToolbarsDockArea area)
        {
            if (area.DockedPosition == DockedPosition.Top) topArea = area;
        }

        void ISupportInitialize.BeginInit() { }

        /// <summary>Builds the tool strip once the designer has set every tool.</summary>
        void ISupportInitialize.EndInit()
        {
            // The strip is built once, from the tools present at this point, so tools added later
            // never show; all toolbars share one strip of plain buttons, while Infragistics keeps
            // each toolbar apart and updates them at run time.
            if (strip != null) return;
            strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            foreach (UltraToolbar toolbar in Toolbars.All)
            {
                if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                foreach (ToolBase tool in toolbar.Tools.All)
                {
                    if (tool.InstanceProps.IsFirstInGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    strip.Items.Add(CreateItem(toolbar, tool));
                }
            }
            if (topArea != null)
            {
                topArea.Height = Math.Max(topArea.Height, strip.PreferredSize.Height);
                strip.Dock = DockStyle.Fill;
                topArea.Controls.Add(strip);
            }
            else if (DockWithinContainer != null)
            {
                DockWithinContainer.Controls.Add(strip);
            }
        }

        private ToolStripItem CreateItem(UltraToolbar toolbar, ToolBase tool)
        {
            SharedProps props = tool.SharedProps;
            ToolStripButton item = new ToolStripButton(props.Caption ?? tool.Key) { Name = tool.Key, Enabled = props.Enabled };
            Appearance appearance = props.AppearancesSmall.Appearance;
            item.Image = appearance == null ? null : appearance.Image as Image;
            bool textOnly = props.DisplayStyle == ToolDisplayStyle.TextOnlyAlways || toolbar.Settings.ToolDisplayStyle == ToolDisplayStyle.TextOnlyAlways;
            item.DisplayStyle = textOnly || item.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            TextPlacement placement = toolbar.Settings.CaptionPlacement;
            item.TextImageRelation = placement == TextPlacement.BelowImage || placement == TextPlacement.Bottom
                ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            props.Items.Add(item);
            item.Click += (s, e) => ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
            return item;
        }
    }

    public class UltraToolbarsDockArea : System.Windows.Forms.Control
    {
        private DockedPosition dockedPosition;
        private UltraToolbarsManager manager;

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right
                    : value == DockedPosition.Top ? DockStyle.Top : DockStyle.Bottom;
                if (manager != null) manager.Register(this);
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set { manager = value; if (value != null) value.Register(this); }
        }
    }
}
