using System;

namespace ResizeMyPhotos_.DataTypes
{
    /// <summary>
    /// A file size in bytes, shown in a readable unit and compared by its value.
    /// </summary>
    public class FileSizeString : IComparable
    {
        private static readonly string[] units = { "bytes", "KB", "MB", "GB" };

        public long value { get; set; }

        public FileSizeString(long size)
        {
            this.value = size;
        }

        public int CompareTo(object obj)
        {
            return this.value.CompareTo(((FileSizeString)obj).value);
        }

        /// <summary>
        /// The largest unit whose value is at least 1, e.g. 1258291 gives "1.2 MB".
        /// </summary>
        public override string ToString()
        {
            double size = this.value;
            int unit = 0;
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return (unit == 0 ? size.ToString("0") : size.ToString("0.0")) + " " + units[unit];
        }
    }
}
