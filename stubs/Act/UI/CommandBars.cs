// Stands in for the Act! SDK (Act.UI.Core: command bars, their controls and commands), part of the Act! CRM host
// program, which is not rebuilt here. The host's menus and toolbars are these bars; the main window shows them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Act.UI.Core
{
    public delegate void CommandHandler(string command);

    public enum RegisterType
    {
        MenuItem,
        ToolbarButton
    }

    public enum CommandBarType
    {
        MenuBar,
        ToolBar
    }

    public abstract class CommandBarControl
    {
        public enum ItemDisplayStyle
        {
            IconAndText,
            TextOnly,
            IconOnly
        }

        private readonly List<CommandBarControl> subItems = new List<CommandBarControl>();

        protected CommandBarControl(string text, string toolTipText, string command)
        {
            Text = text;
            ToolTipText = toolTipText;
            Command = command;
        }

        /// <summary>The control's name: the command it runs.</summary>
        public string Name => Command;
        public string Command { get; }
        public string Text { get; set; }
        public string ToolTipText { get; set; }
        public Icon Icon { get; set; }
        public Image Image { get; set; }
        public bool HasSeparator { get; set; }
        public ItemDisplayStyle DisplayStyle { get; set; }
        public CommandBarControlCollection Parent { get; set; }
        public IReadOnlyList<CommandBarControl> SubItems => subItems;

        public void AddSubItem(CommandBarControl control)
        {
            subItems.Add(control);
        }

        public void RemoveSubItem(CommandBarControl control)
        {
            subItems.Remove(control);
        }

        /// <summary>This control or one of its sub-items (at any depth) named <paramref name="name"/>; null when none is.</summary>
        internal CommandBarControl FindDeep(string name)
        {
            if (Name == name)
                return this;
            return subItems.Select(s => s.FindDeep(name)).FirstOrDefault(c => c != null);
        }

        public override string ToString() => Text;
    }

    public class CommandBarButton : CommandBarControl
    {
        public CommandBarButton(string text, string toolTipText, string category, string command, Image image, Image hoverImage)
            : base(text, toolTipText, command)
        {
            Category = category;
            Image = image;
            HoverImage = hoverImage;
        }

        public string Category { get; }
        public Image HoverImage { get; }
    }

    public class CommandBarControlCollection
    {
        private readonly List<CommandBarControl> controls = new List<CommandBarControl>();

        public int Count => controls.Count;

        public CommandBarControl this[int index] => controls[index];

        /// <summary>The control named <paramref name="name"/> among these controls and their sub-items; null when none is.</summary>
        public CommandBarControl this[string name] => Find(name);

        public CommandBarControl Find(string name)
        {
            return controls.Select(c => c.FindDeep(name)).FirstOrDefault(c => c != null);
        }

        public bool Contains(string command)
        {
            return Find(command) != null;
        }

        public void Add(CommandBarControl control)
        {
            if (control == null)
                throw new ArgumentNullException(nameof(control));
            control.Parent = this;
            controls.Add(control);
        }

        public void Remove(CommandBarControl control)
        {
            controls.Remove(control);
        }

        public IEnumerable<CommandBarControl> Items => controls;
    }

    public class CommandBar
    {
        public CommandBar(string name, CommandBarType type, bool customBar = false)
        {
            Name = name;
            Type = type;
            CustomBar = customBar;
        }

        public string Name { get; }
        public CommandBarType Type { get; }
        public bool CustomBar { get; }
        public CommandBarControlCollection ControlCollection { get; } = new CommandBarControlCollection();

        public override string ToString() => Name;
    }

    public class CommandBarCollection
    {
        private readonly List<CommandBar> bars = new List<CommandBar>();

        public int Count => bars.Count;
        public CommandBar this[int index] => bars[index];

        /// <summary>The bar named <paramref name="name"/>; throws when there is none.</summary>
        public CommandBar this[string name]
        {
            get
            {
                var bar = bars.FirstOrDefault(b => b.Name == name);
                if (bar == null)
                    throw new KeyNotFoundException("No command bar named '" + name + "'.");
                return bar;
            }
        }

        public void Add(CommandBar bar) => bars.Add(bar);

        public IEnumerable<CommandBar> Items => bars;
    }
}
