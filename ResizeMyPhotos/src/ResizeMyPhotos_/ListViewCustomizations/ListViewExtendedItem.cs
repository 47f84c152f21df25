/*
 * Builds a list row from any object by reflection: for each column of a given ListView, it finds
 * the first public property whose ListViewColumnAttribute's ToString equals the column's Name and
 * writes that property's value as text. The object is kept in Data, and the one-argument Update
 * works only once the item belongs to a list.
 */
using System;
using System.Windows.Forms;
using System.Reflection;


namespace ResizeMyPhotos_.ListViewCustomizations
{
    public class ListViewExtendedItem : System.Windows.Forms.ListViewItem
    {
        /// <summary>
        /// Set only after all cells are filled, so an exception mid-way keeps the previous object.
        /// </summary>
        private object _data;
        public object Data
        {
            get { return _data; }
        }
        /// <summary>
        /// A new item has no ListView yet, so the list must be passed in.
        /// </summary>
        public ListViewExtendedItem(System.Windows.Forms.ListView parentListView, object data) : base()
        {
            Update(data, parentListView);
        }

        public void Update(object data)
        {
            
            if (ListView != null)
                Update(data, ListView);
            else
                throw new Exception("The item does not contain a refference of a ListViewControl, please use the provided overload of this method and specify a ListView control");
        }


        public void Update(object data, ListView listView)
        {
            // Clearing first stops repeated updates from piling up cells.
            SubItems.Clear();

            // A null data throws here.
            Type t = data.GetType();
            bool wasFound = false;

            foreach (ColumnHeader hdr in listView.Columns)
            {
                wasFound = false;

                foreach (PropertyInfo pI in t.GetProperties())
                {
                    foreach (object attrObj in pI.GetCustomAttributes(true))
                    {
                        // Matching compares against the column's Name, not its header text.
                        if (attrObj.GetType() == typeof(ListViewColumnAttribute) && attrObj.ToString() == hdr.Name)
                        {                            
                            // The first column of the collection supplies the row's Text, which the
                            // list shows under that column wherever it is displayed; every other
                            // match is appended, so cells follow column order, and unmatched
                            // columns add no cell.
                            if (hdr.Index == 0)
                                Text = Convert.ToString(pI.GetValue(data, null));
                            else
                                SubItems.Add(Convert.ToString(pI.GetValue(data, null)));
                            wasFound = true;

                            break;
                        }
                    }

                    // Only the first matching property fills a column.
                    if (wasFound)
                        break;
                }
            }

            _data = data;
        }
    }
}
