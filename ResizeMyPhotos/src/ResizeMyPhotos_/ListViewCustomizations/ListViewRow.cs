/*
 * Holds the thumbnail and display values for one list view row, built from raw file data.
 * Properties are tagged with ListViewColumn attributes naming their columns, and
 * GetObjectByColumnIndex maps a numeric column index to the matching value.
 */
using System;
using System.Drawing;

namespace ResizeMyPhotos_.ListViewCustomizations
{
    public class ListViewRow
    {
        public Image Thumbnail { get; set; }
        // The Column attribute set to each property
        [ListViewColumn("colFileName")]
        public string FileName { get; set; }
        [ListViewColumn("colSize")]
        public DataTypes.FileSizeString FileSize { get; set; }
        [ListViewColumn("colDateCreated")]
        public DataTypes.DateTimeString DateCreated { get; set; }
        [ListViewColumn("colDateModified")]
        public DataTypes.DateTimeString DateModified { get; set; }
        [ListViewColumn("colDateTaken")]
        public DataTypes.DateTimeString DateTaken { get; set; }

        // The standard constructor which uses the constructors of the classes
        //  in the ListViewRow
        public ListViewRow(
            Image thumbnail,
            string fileName,
            Int64 fileSize,
            DateTime dateCreated, DateTime dateModified,
            DateTime dateTaken)
        {
            this.Thumbnail = thumbnail;
            this.FileName = fileName;
            // The raw byte count and the three dates are wrapped in FileSizeString and
            // DateTimeString objects rather than stored as-is.
            this.FileSize = new DataTypes.FileSizeString(fileSize);
            this.DateCreated = new DataTypes.DateTimeString(dateCreated);
            this.DateModified = new DataTypes.DateTimeString(dateModified);
            this.DateTaken = new DataTypes.DateTimeString(dateTaken);
        }

        /// <summary>
        /// Leaves every property null, so callers must assign them before GetObjectByColumnIndex
        /// returns anything useful.
        /// </summary>
        public ListViewRow()
        {
        }

        /// <summary>
        /// Indices 0 to 4 follow the order of the tagged properties, and Thumbnail has no index.
        /// Any other index returns FileName, so for example 7 or -1 both yield FileName.
        /// </summary>
        public object GetObjectByColumnIndex(int idx)
        {            
            switch (idx)
            {
                case 0:
                    return this.FileName;
                case 1:
                    return this.FileSize;
                case 2:
                    return this.DateCreated;
                case 3:
                    return this.DateModified;
                case 4:
                    return this.DateTaken;
                default:
                    return this.FileName;
            }
        }
    }
}
