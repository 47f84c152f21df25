using System;
using System.Collections;

namespace ResizeMyPhotos_.ListViewCustomizations
{
    /// <summary>
    /// Orders list items by the value of one column of their ListViewRow, not by the shown text.
    /// </summary>
    public class ListViewRowComparer : IComparer
    {
        public int Column { get; set; }
        public bool Descending { get; set; }

        public int Compare(object x, object y)
        {
            IComparable first = (IComparable)((ListViewRow)((ListViewExtendedItem)x).Data).GetObjectByColumnIndex(this.Column);
            object second = ((ListViewRow)((ListViewExtendedItem)y).Data).GetObjectByColumnIndex(this.Column);
            int result = first is string ? string.Compare((string)first, (string)second, StringComparison.CurrentCultureIgnoreCase) : first.CompareTo(second);
            return this.Descending ? -result : result;
        }
    }
}
