// Stand-in for ICSharpCode.Core's menu and tool bar services: turns the codons of an add-in tree
// path into tool strip items (command items, check boxes, submenus, builders, separators) whose
// conditions are evaluated against the owner each time the menu opens or the tool bar updates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ICSharpCode.Core
{
    sealed class MenuItemDescriptor
    {
        public readonly object Caller;
        public readonly Codon Codon;
        public readonly ArrayList SubItems;

        public MenuItemDescriptor(object caller, Codon codon, ArrayList subItems)
        {
            Caller = caller;
            Codon = codon;
            SubItems = subItems;
        }
    }

    sealed class MenuItemDoozer : IDoozer
    {
        public bool HandleConditions { get { return true; } }
        public object BuildItem(object caller, Codon codon, ArrayList subItems)
        {
            return new MenuItemDescriptor(caller, codon, subItems);
        }
    }

    /// <summary>
    /// Unlike the real MenuCommand, this one ignores the codon's icon and shortcut properties, so
    /// its menu items get neither an image nor shortcut keys.
    /// </summary>
    class MenuCommand : ToolStripMenuItem, IStatusUpdate
    {
        readonly MenuItemDescriptor descriptor;
        /// <summary>A submenu's refill, run when the menu that holds it opens.</summary>
        internal Action RefillDropDown;

        public MenuCommand(MenuItemDescriptor descriptor)
        {
            this.descriptor = descriptor;
            UpdateText();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (descriptor.Codon.Properties.Contains("class"))
                MenuService.RunCommand(descriptor);
        }

        public void UpdateStatus()
        {
            MenuService.ApplyConditions(this, descriptor);
        }

        public void UpdateText()
        {
            Name = descriptor.Codon.Id;
            Text = StringParser.Parse(descriptor.Codon.Properties["label"]);
        }
    }

    public class MenuCheckBox : ToolStripMenuItem, IStatusUpdate
    {
        readonly MenuItemDescriptor descriptor;
        ICheckableMenuCommand command;

        public MenuCheckBox(string text) : base(text) { }

        internal MenuCheckBox(MenuItemDescriptor descriptor)
        {
            this.descriptor = descriptor;
            UpdateText();
        }

        public object Caller { get { return descriptor == null ? null : descriptor.Caller; } }

        ICheckableMenuCommand Command
        {
            get
            {
                if (command == null && descriptor != null)
                {
                    command = (ICheckableMenuCommand)descriptor.Codon.AddIn.CreateObject(descriptor.Codon.Properties["class"]);
                    command.Owner = this;
                }
                return command;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Command != null)
            {
                Command.Run();
                Checked = Command.IsChecked;
            }
        }

        public void UpdateStatus()
        {
            if (descriptor == null)
                return;
            MenuService.ApplyConditions(this, descriptor);
            Checked = Command.IsChecked;
        }

        public void UpdateText()
        {
            if (descriptor != null)
            {
                Name = descriptor.Codon.Id;
                Text = StringParser.Parse(descriptor.Codon.Properties["label"]);
            }
        }
    }

    class ToolBarCommand : ToolStripButton, IStatusUpdate
    {
        readonly MenuItemDescriptor descriptor;

        public ToolBarCommand(MenuItemDescriptor descriptor)
        {
            this.descriptor = descriptor;
            if (descriptor.Codon.Properties.Contains("icon"))
                Image = ResourceService.GetBitmap(descriptor.Codon.Properties["icon"]);
            UpdateText();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            MenuService.RunCommand(descriptor);
        }

        public void UpdateStatus()
        {
            MenuService.ApplyConditions(this, descriptor);
        }

        public void UpdateText()
        {
            Name = descriptor.Codon.Id;
            Text = StringParser.Parse(descriptor.Codon.Properties["label"]);
            ToolTipText = StringParser.Parse(descriptor.Codon.Properties["tooltip"]);
        }
    }

    public static class MenuService
    {
        /// <summary>Hides (Exclude) or disables (Disable) the item when one of its conditions fails.</summary>
        internal static void ApplyConditions(ToolStripItem item, MenuItemDescriptor descriptor)
        {
            ConditionFailedAction action = Condition.GetFailedAction(descriptor.Codon.Conditions, descriptor.Caller);
            item.Visible = action != ConditionFailedAction.Exclude;
            item.Enabled = action != ConditionFailedAction.Disable;
        }

        internal static void RunCommand(MenuItemDescriptor descriptor)
        {
            // A new command object is created on every click here, whereas the real menu and tool
            // bar items create theirs once and reuse it.
            ICommand command = (ICommand)descriptor.Codon.AddIn.CreateObject(descriptor.Codon.Properties["class"]);
            if (command == null)
                return;
            command.Owner = descriptor.Caller;
            command.Run();
        }

        public static ToolStripItem[] CreateMenuItems(IEnumerable descriptors)
        {
            return CreateMenuItems(descriptors, true);
        }

        /// <summary>
        /// Builders (and the commands behind check boxes) run only when a menu opens, since they
        /// may ask for the very control whose menu is being made.
        /// </summary>
        static ToolStripItem[] CreateMenuItems(IEnumerable descriptors, bool opening, Dictionary<MenuItemDescriptor, ToolStripItem> made = null)
        {
            List<ToolStripItem> items = new List<ToolStripItem>();
            foreach (MenuItemDescriptor descriptor in descriptors)
            {
                Codon codon = descriptor.Codon;
                ToolStripItem old;
                if (made != null && made.TryGetValue(descriptor, out old))
                {
                    items.Add(old);
                    continue;
                }
                switch (codon.Properties["type"])
                {
                    case "Separator":
                        items.Add(new ToolStripSeparator());
                        break;
                    case "CheckBox":
                        items.Add(new MenuCheckBox(descriptor));
                        break;
                    case "Builder":
                        if (!opening || Condition.GetFailedAction(codon.Conditions, descriptor.Caller) == ConditionFailedAction.Exclude)
                            break;
                        ISubmenuBuilder builder = (ISubmenuBuilder)codon.AddIn.CreateObject(codon.Properties["class"]);
                        foreach (ToolStripItem item in builder.BuildSubmenu(codon, descriptor.Caller))
                            if (item != null)
                                items.Add(item);
                        break;
                    case "Menu":
                        MenuCommand menu = new MenuCommand(descriptor);
                        menu.RefillDropDown = Fill(menu.DropDown, descriptor.SubItems, opening);
                        items.Add(menu);
                        break;
                    default:
                        items.Add(new MenuCommand(descriptor));
                        break;
                }
                if (made != null && codon.Properties["type"] != "Builder")
                    made[descriptor] = items[items.Count - 1];
            }
            return items.ToArray();
        }

        /// <summary>
        /// Fills the drop down now; each time it (or the menu holding it) opens, the builders run
        /// again and every item's status is updated (the other items, and the commands behind
        /// them, are kept). Returns that refill.
        /// </summary>
        internal static Action Fill(ToolStripDropDown dropDown, ArrayList descriptors, bool opening)
        {
            Dictionary<MenuItemDescriptor, ToolStripItem> made = new Dictionary<MenuItemDescriptor, ToolStripItem>();
            Action refill = delegate { Refill(dropDown.Items, descriptors, true, made); };
            Refill(dropDown.Items, descriptors, opening, made);
            dropDown.Opening += delegate { refill(); };
            return refill;
        }

        static void Refill(ToolStripItemCollection items, ArrayList descriptors, bool opening, Dictionary<MenuItemDescriptor, ToolStripItem> made)
        {
            items.Clear();
            items.AddRange(CreateMenuItems(descriptors, opening, made));
            if (!opening)
                return;
            UpdateStatus(items);
            // A submenu whose items come from a builder would otherwise stay empty and never open.
            foreach (ToolStripItem item in items)
                if (item is MenuCommand && ((MenuCommand)item).RefillDropDown != null)
                    ((MenuCommand)item).RefillDropDown();
        }

        internal static void UpdateStatus(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
                if (item is IStatusUpdate)
                    (item as IStatusUpdate).UpdateStatus();
        }

        public static ContextMenuStrip CreateContextMenu(object owner, string addInTreePath)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            Fill(menu, AddInTree.BuildItems(addInTreePath, owner, false), false);
            return menu;
        }
    }

    public static class ToolbarService
    {
        /// <summary>The tool bars of the path; null when the tree has no such path.</summary>
        public static ToolStrip[] CreateToolbars(object owner, string addInTreePath)
        {
            if (!AddInTree.ExistsTreeNode(addInTreePath))
                return null;
            List<ToolStrip> toolBars = new List<ToolStrip>();
            foreach (MenuItemDescriptor toolBar in AddInTree.BuildItems(addInTreePath, owner, false))
            {
                ToolStrip strip = new ToolStrip();
                foreach (MenuItemDescriptor descriptor in toolBar.SubItems)
                    strip.Items.Add(descriptor.Codon.Properties["type"] == "Separator" ? (ToolStripItem)new ToolStripSeparator() : new ToolBarCommand(descriptor));
                UpdateToolbar(strip);
                toolBars.Add(strip);
            }
            return toolBars.ToArray();
        }

        public static void UpdateToolbar(ToolStrip toolStrip)
        {
            MenuService.UpdateStatus(toolStrip.Items);
        }
    }
}
