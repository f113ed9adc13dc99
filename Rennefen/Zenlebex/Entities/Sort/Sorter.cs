using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace Rennefen.Zenlebex.Entities.Sort
{
    /// <summary>
    /// Orders ListViewItems by the text of the SubItem at SortColumn, either as dates or as plain
    /// strings, in the chosen direction.
    /// </summary>
    public class Sorter : IComparer
    {
        private int sortColumn;
        public int SortColumn
        {
            get { return sortColumn; }
            set { sortColumn = value; }
        }
        private Direction sortDirection;
        public Direction SortDirection
        {
            get { return sortDirection; }
            set { sortDirection = value; }
        }

        private bool sortAsDateTime;
        public bool SortAsDateTime
        {
            get { return sortAsDateTime; }
            set { sortAsDateTime = value; }
        }
       
        public Sorter() { }
        public Sorter(int sortColumn, Direction sortDirection)
        {
            this.sortColumn = sortColumn;
            this.sortDirection = sortDirection;
        }

        #region IComparer Members
        /// <summary>
        /// This compares two ListViewItem objects like a table where each row is an item and the columns are the SubItems
        /// </summary>
        /// <param name="x">The first object</param>
        /// <param name="y">The second object</param>
        /// <returns>an integer indicating if first is greater than, equal to, or less than the second</returns>
        public int Compare(object x, object y)
        {
            if (x == null && y == null) return 0;
            else if (x == null || y == null)
            {
                // Nulls go first when ascending and last when descending. The extreme values are
                // returned as they are and are never negated.
                if (this.sortDirection == Direction.Ascending)
                {
                    return (x == null) ? int.MinValue : int.MaxValue;
                }
                else
                {
                    return (x == null) ? int.MaxValue : int.MinValue;
                }
            }

            int result;

            ListViewItem li = (ListViewItem)x;
            ListViewItem lo = (ListViewItem)y;
            if (sortAsDateTime)
            {
                // The cell text is parsed with the current culture. As with strings, the pair counts
                // as equal if either item has no cell at SortColumn or its text is not a date.
                DateTime f, t;
                result = (this.sortColumn < li.SubItems.Count && this.sortColumn < lo.SubItems.Count &&
                    DateTime.TryParse(li.SubItems[this.sortColumn].Text, out f) &&
                    DateTime.TryParse(lo.SubItems[this.sortColumn].Text, out t)) ? f.CompareTo(t) : 0;
            }
            else
            {
                // This is a culture-sensitive string comparison. If either item has no cell at
                // SortColumn, the pair counts as equal.
                result = (this.sortColumn < li.SubItems.Count &&
                    this.sortColumn < lo.SubItems.Count) ?
                    li.SubItems[this.sortColumn].Text.CompareTo(lo.SubItems[this.sortColumn].Text) : 0;
            }
        
            // Any direction other than Ascending or Descending makes every pair equal.
            if (this.sortDirection == Direction.Ascending)
            {
                return result;
            }
            else if (this.sortDirection == Direction.Descending)
            {
                return result * -1;
            }
            else { return 0; }
        }
        #endregion
    }
}
