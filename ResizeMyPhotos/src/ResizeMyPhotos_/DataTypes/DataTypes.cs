using System.Windows.Forms;

namespace ResizeMyPhotos_.DataTypes
{
    /// <summary>
    /// Creates the enumeration for resize method which can be either
    /// FitLongestEdge, FitHeight or FitWidth.
    /// FitLongestEdge also constraint the proportions of the image.
    /// </summary>
    public enum ResizeMethod
    {
        /// <summary>
        /// Enum order sets the underlying numbers, so reordering changes any stored numeric values.
        /// </summary>
        FitLongestEdge,
        FitHeight,
        FitWidth
    }

    /// <summary>
    /// Spceifies the image file format type.
    /// </summary>
    public enum ImgFileType
    {
        JPEG,
        GIF,
        PNG,
        BMP,
        TIFF,
        /// <summary>
        /// Unknown comes last so the known formats keep their positions.
        /// </summary>
        Unknown
    }

    /// <summary>
    /// Represents the different sizing types that can be used.
    /// </summary>
    public enum ImgSizeType
    {
        Absolute,
        Relative
    }

    /// <summary>
    /// Represents the different naming methods that can be used.
    /// </summary>
    public enum NamingMethod
    {
        AddPrefix,
        AddSuffix,
        NewFileName,
        KeepOriginal
    }

    /// <summary>
    /// Represents the different naming types that can be used.
    /// </summary>
    public enum NamingType
    {
        Text,
        SequenceAndText
    }

    /// <summary>
    /// KeepOriginal writes output beside the source files; Custom uses a chosen folder.
    /// </summary>
    public enum OutputDirectoryMethod
    {
        KeepOriginal,
        Custom
    }
}
