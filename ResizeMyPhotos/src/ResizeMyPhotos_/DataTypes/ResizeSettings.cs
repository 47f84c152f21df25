/*
 * Holds the data types for resize profiles. ResizeSettings carries all options of one profile in
 * public fields and saves or loads itself as XML, which is how ConsoleResizer turns a profile's
 * file path into settings. ImageSizePreset pairs a display text with a size type, a method and a
 * size. DateTimeString wraps a DateTime so that it compares, tests equality and prints by that
 * value.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;
using RMP_PluginHost;
using RMP_Locales;

namespace ResizeMyPhotos_.DataTypes
{
    /// <summary>
    /// XmlSerializer writes and reads the public fields and needs the public parameterless
    /// constructor below.
    /// </summary>
    public class ResizeSettings
    {
        public ResizeMethod resizeMethod;

        public ImgSizeType sizeType;
        public int absoluteSize;
        public int relativeSize;

        public NamingMethod namingMethod;
        public NamingType fixType;
        public string fixText;
        public int fixSequenceStartNumber;

        public int imageQuality;

        public OutputDirectoryMethod outputDirectoryMethod;
        public string outputDirectory;

        public bool keepExifData;
        public bool keepTimeStamps;
        public bool preserveDirectoryStructure;

        /// <summary>
        /// XmlSerializer runs the constructor before reading elements, so a file without this
        /// element keeps HighQualityBicubic.
        /// </summary>
        public InterpolationMode interpolationMode = InterpolationMode.HighQualityBicubic;

        /// <summary>
        /// Created here so a new instance starts with an empty dictionary rather than null, even
        /// when the XML has no plugin section.
        /// </summary>
        public SerializableDictionary<string, SerializableDictionary<string, object>> pluginParameters = new SerializableDictionary<string, SerializableDictionary<string, object>>();

        public ResizeSettings()
        {

        }

        /// <summary>
        /// StreamWriter creates the file or replaces its content, and the using block closes it
        /// even if serialization throws.
        /// </summary>
        public void SerializeToFile(string fileName)
        {
            XmlSerializer xs = new XmlSerializer(typeof(ResizeSettings));
            using (TextWriter writer = new StreamWriter(fileName))
            {
                xs.Serialize(writer, this);
            }
        }

        public static ResizeSettings DeSerializeFromFile(string fileName)
        {
            XmlSerializer xs = new XmlSerializer(typeof(ResizeSettings));
            using (TextReader reader = new StreamReader(fileName))
            {
                // Malformed XML makes Deserialize throw InvalidOperationException, and a missing
                // file throws from the StreamReader constructor.
                return (ResizeSettings)xs.Deserialize(reader);
            }
        }
    }

    [System.Serializable]
    public class ImageSizePreset : IComboBoxTextItem
    {
        public string Text { get; set; }       

        public ImgSizeType ImgSizeType { get; set; }
        public ResizeMethod ResizeMethod { get; set; }
        public int ImageSize { get; set; }

        /// <summary>
        /// Text is what combo boxes and lists show for the preset.
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }

        /// <summary>
        /// This parameterless constructor lets serializers create the preset before they fill its
        /// properties.
        /// </summary>
        public ImageSizePreset()
        {
        }

        public ImageSizePreset(string text, ImgSizeType imgSizeType, ResizeMethod resizeMethod,
            int imageSize)
        {
            this.Text = text;
            this.ImgSizeType = imgSizeType;
            this.ResizeMethod = resizeMethod;
            this.ImageSize = imageSize;
        }
    }

    public class DateTimeString : IComparable
    {
        public DateTime value {get; set;}

        #region IComparable Members

        /// <summary>
        /// This is an explicit implementation, reachable only through IComparable. obj must be a
        /// non-null DateTimeString, or else the cast or the field access throws.
        /// </summary>
        int IComparable.CompareTo(Object obj)
        {
            DateTimeString dts = (DateTimeString)obj;
            return value.CompareTo(dts.value);
        }

        #endregion IComparable Members

        /// <summary>
        /// Hashes the same value that Equals compares, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public static bool operator <(DateTimeString dts1, DateTimeString dts2)
        {
            return (dts1.value < dts2.value);
        }

        public static bool operator >(DateTimeString dts1, DateTimeString dts2)
        {
            return (dts1.value > dts2.value);
        }

        /// <summary>
        /// Delegates to Equals on the left operand, which therefore must not be null.
        /// </summary>
        public static bool operator ==(DateTimeString dts1, DateTimeString dts2)
        {
            return dts1.Equals(dts2);
        }

        public static bool operator !=(DateTimeString dts1, DateTimeString dts2)
        {
            return !(dts1.Equals(dts2));
        }

        public override bool Equals(object obj)
        {
            // Null or any other type counts as unequal.
            if (!(obj is DateTimeString)) return false;
            return (value == ((DateTimeString)obj).value);
        }

        public override string ToString()
        {
            // DateTime.MinValue, the default of an unset DateTime, shows as an empty string, and
            // other values use the current culture's default format.
            if (value == DateTime.MinValue) return String.Empty;
            return value.ToString();
        }

        public DateTimeString(DateTime dateTime)
        {
            this.value = dateTime;
        }
    }
}
