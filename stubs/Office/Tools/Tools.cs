// Stand-in for the VSTO runtime (Microsoft.Office.Tools): the add-in's base with its startup and
// shutdown, custom task panes shown beside the sheet, and the ribbon's tabs, groups and buttons.
using Microsoft.Office.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Office.Tools
{
    /// <summary>An add-in: the host hands it its objects and raises Startup and Shutdown.</summary>
    public abstract class AddInBase
    {
        public event EventHandler Startup;

        public event EventHandler Shutdown;

        /// <summary>Called by the host: hands over its objects, then raises Startup.</summary>
        public void OnStartup(object application, CustomTaskPaneCollection taskPanes)
        {
            Initialize(application, taskPanes);
            Startup?.Invoke(this, EventArgs.Empty);
        }

        public void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);

        /// <summary>The ribbons whose buttons the host shows.</summary>
        public Ribbon.RibbonBase[] Ribbons => CreateRibbonObjects();

        protected abstract void Initialize(object application, CustomTaskPaneCollection taskPanes);

        protected virtual Ribbon.RibbonBase[] CreateRibbonObjects() => new Ribbon.RibbonBase[0];
    }

    /// <summary>The task panes; visible ones are docked into the host's container.</summary>
    public class CustomTaskPaneCollection
    {
        private readonly Control container;
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();

        public CustomTaskPaneCollection(Control container) => this.container = container;

        public CustomTaskPane Add(UserControl control, string title)
        {
            var pane = new CustomTaskPane(this, control, title);
            panes.Add(pane);
            return pane;
        }

        internal void Show()
        {
            container.Controls.Clear();
            foreach (CustomTaskPane pane in panes.Where(p => p.Visible))
            {
                var frame = new GroupBox { Text = pane.Title, Dock = DockStyle.Fill };
                frame.Controls.Add(pane.Control);
                container.Controls.Add(frame);
            }
            container.Visible = container.Controls.Count > 0;
        }
    }

    public class CustomTaskPane
    {
        private readonly CustomTaskPaneCollection owner;
        private bool visible;

        internal CustomTaskPane(CustomTaskPaneCollection owner, UserControl control, string title)
        {
            this.owner = owner;
            Control = control;
            Title = title;
        }

        public UserControl Control { get; }

        public string Title { get; }

        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                owner.Show();
            }
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonBase
    {
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
    }

    public class RibbonTab
    {
        public string Label { get; set; }

        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup
    {
        public string Label { get; set; }

        public List<RibbonButton> Items { get; } = new List<RibbonButton>();
    }

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonButton
    {
        public string Label { get; set; }

        public RibbonControlSize ControlSize { get; set; }

        public event EventHandler<RibbonControlEventArgs> Click;

        /// <summary>The host's press on the button.</summary>
        public void PerformClick() => Click?.Invoke(this, new RibbonControlEventArgs());
    }
}
