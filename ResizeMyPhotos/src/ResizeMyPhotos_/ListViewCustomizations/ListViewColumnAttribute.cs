using System;

namespace ResizeMyPhotos_.ListViewCustomizations
{
    /// <summary>
    /// Ties a property to the list column of that name; ListViewExtendedItem matches ToString()
    /// against the column's Name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ListViewColumnAttribute : Attribute
    {
        private string columnName;

        public ListViewColumnAttribute(string columnName)
        {
            this.columnName = columnName;
        }

        public override string ToString()
        {
            return this.columnName;
        }
    }
}
