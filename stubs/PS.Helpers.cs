// Stand-in for the outside grid library PS.Helpers (grid model builder, grid parameters, select items).
using System;
using System.Collections.Generic;
using System.Linq;
using PS.Helpers.Common;

namespace PS.Helpers
{
    public class Column
    {
        public string Name { get; set; }
    }

    public class GridParams
    {
        public List<Column> Columns { get; set; }
    }

    public class SelectableItem
    {
        public SelectableItem(object key, string text)
        {
            Key = key;
            Text = text;
        }

        public object Key { get; set; }
        public string Text { get; set; }
    }

    public class GridModel<T>
    {
        public GridData Data { get; set; }
    }

    public class GridModelBuilder<T>
    {
        private readonly IEnumerable<T> source;

        public GridModelBuilder(IEnumerable<T> source, GridParams g)
        {
            this.source = source;
        }

        /// <summary>Name of the property of T that identifies a row; rows come ordered by it.</summary>
        public string Key { get; set; }

        /// <summary>Turns one row of the source into the object sent to the grid.</summary>
        public Func<T, object> Map { get; set; }

        public GridModel<T> Build()
        {
            IEnumerable<T> rows = source.ToList();
            if (!string.IsNullOrEmpty(Key))
            {
                var key = typeof(T).GetProperty(Key);
                rows = rows.OrderBy(o => key.GetValue(o, null), Comparer<object>.Default);
            }
            return new GridModel<T>
            {
                Data = new GridData { Items = rows.Select(Map).ToList() }
            };
        }
    }
}

namespace PS.Helpers.Common
{
    public class GridData
    {
        public IList<object> Items { get; set; }
    }
}
