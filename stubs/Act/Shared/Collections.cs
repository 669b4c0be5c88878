// Stands in for the Act! SDK (Act.Shared.Collections), part of the Act! CRM host program, which is not rebuilt here.
using System.Collections.Generic;

namespace Act.Shared.Collections
{
    /// <summary>A record that Act! lists hold (contacts, products ...).</summary>
    public interface IData
    {
    }

    /// <summary>Sort order asked of a list; an empty array keeps the stored order.</summary>
    public class SortCriteria
    {
    }

    /// <summary>A list of records returned by the framework (a copy: changing it changes nothing stored).</summary>
    public class DataList<T> : List<T>
    {
        public DataList()
        {
        }

        public DataList(IEnumerable<T> items) : base(items)
        {
        }
    }
}
