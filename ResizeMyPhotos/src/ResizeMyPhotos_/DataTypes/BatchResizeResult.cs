/*
 * Plain data holder for the totals of one batch resize: file count, elapsed time, sizes before and
 * after, and target directory.
 */
using System;

namespace  ResizeMyPhotos_.DataTypes
{
    public class BatchResizeResult
    {
        public int FileCount { get; set; }

        public TimeSpan TotalTime { get; set; }
        
        public long OriginalSize { get; set; }

        public long NewSize { get; set; }

        public string TargetDirectory { get; set; }
    }
}
