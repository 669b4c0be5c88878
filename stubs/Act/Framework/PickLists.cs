// Stands in for the Act! SDK (Act.Framework.PickLists), part of the Act! CRM host program, which is not rebuilt here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Act.Framework.PickLists
{
    public enum PickListType
    {
        List,
        Hierarchical
    }

    public class PickListItem
    {
        public PickListItem(string value, string description)
        {
            Value = value;
            Description = description;
        }

        public string Value { get; }
        public string Description { get; }

        public override string ToString() => Value;
    }

    public class PickList
    {
        internal PickList(PickListType type, string name)
        {
            Type = type;
            Name = name;
        }

        public PickListType Type { get; }
        public string Name { get; }
        public List<PickListItem> Items { get; } = new List<PickListItem>();
    }

    public class PickListManager
    {
        private readonly List<PickList> saved = new List<PickList>();

        public PickList[] GetPickLists() => saved.ToArray();

        /// <summary>A new pick list, kept by the database once UpdatePickList saves it.</summary>
        public PickList CreatePickList(PickListType type, string name)
        {
            if (saved.Any(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)))
                throw new InvalidOperationException("A pick list named '" + name + "' exists already.");
            return new PickList(type, name);
        }

        public void UpdatePickList(PickList pickList)
        {
            if (!saved.Contains(pickList))
                saved.Add(pickList);
        }
    }
}
