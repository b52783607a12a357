// Stand-in for the third-party tree-list control, which no package served here holds: a ListView
// in Details view whose rows are the expanded tree. Only the members that the program calls.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Shows a tree as the rows of a details ListView, with each item holding its children in a
    /// collection. Each Add or Remove on a collection that reaches a view, and each ExpandAll,
    /// rebuilds every row: each level is listed in the Comparer's order when one is set, each item
    /// is indented by its depth, children are added only under expanded items, and each item's
    /// selection is kept. Double-clicking an item that has children flips its expanded state,
    /// rebuilds the rows, then raises AfterExpand or AfterCollapse.
    /// </summary>
    public delegate void TreeListViewEventHandler(object sender, TreeListViewEventArgs e);

    public class TreeListViewEventArgs : EventArgs
    {
        public TreeListViewEventArgs(TreeListViewItem item)
        {
            Item = item;
        }

        public TreeListViewItem Item { get; private set; }
    }

    public class TreeListView : ListView
    {
        public TreeListView()
        {
            View = View.Details;
            FullRowSelect = true;
            Items = new TreeListViewItemCollection(this, null);
        }

        /// <summary>The top-level items of the tree.</summary>
        public new TreeListViewItemCollection Items { get; private set; }

        public TreeListViewItemCollection.TreeListViewItemCollectionComparer Comparer { get; set; }

        public Color PlusMinusLineColor { get; set; }

        public event TreeListViewEventHandler AfterExpand;

        public event TreeListViewEventHandler AfterCollapse;

        public new TreeListViewItem[] SelectedItems
        {
            get { return base.SelectedItems.Cast<TreeListViewItem>().ToArray(); }
        }

        public TreeListViewItem GetItemAt(Point point)
        {
            return (TreeListViewItem)GetItemAt(point.X, point.Y);
        }

        public void ExpandAll()
        {
            foreach (TreeListViewItem item in Items.ToArray())
                item.Expand();
            UpdateRows();
        }

        /// <summary>
        /// Lays the rows out again: each item, in the comparer's order, then its children while it
        /// is expanded.
        /// </summary>
        internal void UpdateRows()
        {
            BeginUpdate();
            base.Items.Clear();
            AddRows(Items, 0);
            EndUpdate();
        }

        void AddRows(TreeListViewItemCollection items, int level)
        {
            IEnumerable<TreeListViewItem> ordered = items.ToArray();
            if (Comparer != null)
                ordered = ordered.OrderBy(item => item, Comparer);
            foreach (TreeListViewItem item in ordered)
            {
                bool selected = item.Selected;
                item.IndentCount = level;
                base.Items.Add(item);
                item.Selected = selected;
                if (item.IsExpanded)
                    AddRows(item.Items, level + 1);
            }
        }

        /// <summary>A double-click on an item with children opens or closes it.</summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            TreeListViewItem item = GetItemAt(PointToClient(MousePosition));
            if (item != null && item.Items.Count > 0)
            {
                item.IsExpanded = !item.IsExpanded;
                UpdateRows();
                TreeListViewEventHandler handler = item.IsExpanded ? AfterExpand : AfterCollapse;
                if (handler != null)
                    handler(this, new TreeListViewEventArgs(item));
            }
            base.OnDoubleClick(e);
        }
    }

    public class TreeListViewItem : ListViewItem
    {
        public TreeListViewItem(string text) : base(text)
        {
            Items = new TreeListViewItemCollection(null, this);
        }

        public TreeListViewItem(string text, int imageIndex) : base(text, imageIndex)
        {
            Items = new TreeListViewItemCollection(null, this);
        }

        public TreeListViewItemCollection Items { get; private set; }

        public TreeListViewItem Parent { get; internal set; }

        internal TreeListViewItemCollection Owner;

        internal bool IsExpanded { get; set; }

        internal TreeListView TreeListView
        {
            get { return Owner == null ? null : Owner.TreeListView; }
        }

        public void ExpandAll()
        {
            Expand();
            if (TreeListView != null)
                TreeListView.UpdateRows();
        }

        /// <summary>Opens this item and all below it; the rows are laid out once, by the caller.</summary>
        internal void Expand()
        {
            IsExpanded = true;
            foreach (TreeListViewItem item in Items.ToArray())
                item.Expand();
        }

        public override void Remove()
        {
            if (Owner != null)
                Owner.Remove(this);
        }
    }

    public class TreeListViewItemCollection
    {
        readonly List<TreeListViewItem> items = new List<TreeListViewItem>();
        readonly TreeListView view;
        readonly TreeListViewItem parent;

        internal TreeListViewItemCollection(TreeListView view, TreeListViewItem parent)
        {
            this.view = view;
            this.parent = parent;
        }

        internal TreeListView TreeListView
        {
            get { return view ?? parent.TreeListView; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public TreeListViewItem this[int index]
        {
            get { return items[index]; }
        }

        internal TreeListViewItem[] ToArray()
        {
            return items.ToArray();
        }

        public void Add(TreeListViewItem item)
        {
            item.Parent = parent;
            item.Owner = this;
            items.Add(item);
            TreeListView tree = TreeListView;
            if (tree != null)
                tree.UpdateRows();
        }

        internal void Remove(TreeListViewItem item)
        {
            items.Remove(item);
            item.Owner = null;
            item.Parent = null;
            TreeListView tree = TreeListView;
            if (tree != null)
                tree.UpdateRows();
        }

        /// <summary>Orders items by the text of one column.</summary>
        public class TreeListViewItemCollectionComparer : IComparer<TreeListViewItem>
        {
            public int Column { get; set; }

            public SortOrder SortOrder { get; set; }

            public int Compare(TreeListViewItem x, TreeListViewItem y)
            {
                if (SortOrder == SortOrder.None)
                    return 0;
                int result = string.Compare(x.SubItems[Column].Text, y.SubItems[Column].Text, StringComparison.CurrentCulture);
                return SortOrder == SortOrder.Ascending ? result : -result;
            }
        }
    }
}
