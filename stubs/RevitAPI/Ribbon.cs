// Stand-in for Revit's ribbon API (Autodesk.Revit.UI): tabs, panels, push buttons, pulldowns,
// stacks and separators, kept in memory so a host can print them. Images are System.Drawing
// images (Revit's take WPF image sources) so start-up runs where WPF does not.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Autodesk.Revit.UI
{
    public enum ContextualHelpType { Url }

    public class ContextualHelp
    {
        public ContextualHelp(ContextualHelpType helpType, string helpPath) { HelpType = helpType; HelpPath = helpPath; }
        public ContextualHelpType HelpType { get; }
        public string HelpPath { get; }
    }

    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name) { Name = name; }
        public string Name { get; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        internal ContextualHelp ContextualHelp { get; private set; }
        public void SetContextualHelp(ContextualHelp help) => ContextualHelp = help;
    }

    public class PushButtonData : RibbonItemData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name)
        {
            Text = text;
            AssemblyName = assemblyName;
            ClassName = className;
        }
        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public class PulldownButtonData : RibbonItemData
    {
        public PulldownButtonData(string name, string text) : base(name) { Text = text; }
    }

    public class RibbonItem
    {
        internal RibbonItem(RibbonItemData data)
        {
            Name = data.Name;
            ItemText = data.Text;
            ToolTip = data.ToolTip;
            Image = data.Image;
            LargeImage = data.LargeImage;
            ContextualHelp = data.ContextualHelp;
        }
        public string Name { get; }
        public string ItemText { get; set; }
        public string ToolTip { get; set; }
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public ContextualHelp GetContextualHelp() => ContextualHelp;
        ContextualHelp ContextualHelp { get; }
        /// <summary>Stand-in only: the stack this item was added in, or 0.</summary>
        public int StackIndex { get; internal set; }
    }

    public class PushButton : RibbonItem
    {
        internal PushButton(PushButtonData data) : base(data) { AssemblyName = data.AssemblyName; ClassName = data.ClassName; }
        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    /// <summary>Stand-in only: the place of a separator among a panel's or pulldown's items.</summary>
    public class RibbonSeparator : RibbonItem
    {
        internal RibbonSeparator() : base(new PulldownButtonData(null, null)) { }
    }

    public class PulldownButton : RibbonItem
    {
        readonly List<RibbonItem> _items = new List<RibbonItem>();
        internal PulldownButton(PulldownButtonData data) : base(data) { }

        public PushButton AddPushButton(PushButtonData data)
        {
            var button = new PushButton(data);
            _items.Add(button);
            return button;
        }

        public void AddSeparator() => _items.Add(new RibbonSeparator());

        /// <summary>The buttons, and (stand-in only) the separators between them.</summary>
        public IList<RibbonItem> GetItems() => _items.ToList();
    }

    public class RibbonPanel
    {
        readonly List<RibbonItem> _items = new List<RibbonItem>();
        int _stacks;

        internal RibbonPanel(string name) { Name = name; }
        public string Name { get; }
        public bool Visible { get; set; } = true;

        public RibbonItem AddItem(RibbonItemData data)
        {
            var item = Create(data);
            _items.Add(item);
            return item;
        }

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2) => AddStack(item1, item2);

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2, RibbonItemData item3) => AddStack(item1, item2, item3);

        public void AddSeparator() => _items.Add(new RibbonSeparator());

        /// <summary>The panel's items, and (stand-in only) the separators between them.</summary>
        public IList<RibbonItem> GetItems() => _items.ToList();

        IList<RibbonItem> AddStack(params RibbonItemData[] data)
        {
            _stacks++;
            var items = data.Select(Create).ToList();
            items.ForEach(i => i.StackIndex = _stacks);
            _items.AddRange(items);
            return items;
        }

        static RibbonItem Create(RibbonItemData data)
        {
            switch (data)
            {
                case PushButtonData push: return new PushButton(push);
                case PulldownButtonData pulldown: return new PulldownButton(pulldown);
                default: throw new Autodesk.Revit.Exceptions.ArgumentException("Unknown item data.");
            }
        }
    }

    public class UIControlledApplication
    {
        readonly Dictionary<string, List<RibbonPanel>> _tabs = new Dictionary<string, List<RibbonPanel>>();

        /// <summary>Stand-in only: the names of the custom tabs, in the order they were made.</summary>
        public IList<string> RibbonTabNames => _tabs.Keys.ToList();

        public void CreateRibbonTab(string tabName)
        {
            if (string.IsNullOrWhiteSpace(tabName) || _tabs.ContainsKey(tabName))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("Tab name is empty or already exists: " + tabName);
            }
            _tabs[tabName] = new List<RibbonPanel>();
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (!_tabs.TryGetValue(tabName ?? "", out var panels))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("No tab named " + tabName);
            }
            if (string.IsNullOrWhiteSpace(panelName) || panels.Any(p => p.Name == panelName))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("Panel name is empty or already exists: " + panelName);
            }
            var panel = new RibbonPanel(panelName);
            panels.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName)
        {
            if (!_tabs.TryGetValue(tabName ?? "", out var panels))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("No tab named " + tabName);
            }
            return panels.ToList();
        }
    }
}
