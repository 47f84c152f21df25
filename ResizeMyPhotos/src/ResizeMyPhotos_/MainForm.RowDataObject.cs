using System.Drawing;

namespace ResizeMyPhotos_
{
    /// <summary>
    /// This is the information for the thread linked to each background thread
    /// to be able to set its is interesting needed data to for eg. the ListView
    /// </summary>
    public struct RowDataObject
    {
        public ListViewCustomizations.ListViewRow data;
    }
	/// <summary>
	/// Pairs a thumbnail image with the row index it belongs to.
	/// </summary>
	public struct Thumbnail
    {
        public Image img;
        public int idx;
    }		
}
