using System;

namespace RMP_Utils
{
    /// <summary>
    /// Entry for Resize Profile list with Name and FilePath
    /// </summary>
    [Serializable]
    public class ResizeProfileEntry
    {
        /// <summary>
        /// Profile Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Profile FilePath
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// Parameterless constructor is required by XmlSerializer, which builds entries while
        /// loading the ProfileFiles list in settings.
        /// </summary>
        public ResizeProfileEntry() { }
        /// <summary>
        /// Init ResizeProfileEntry
        /// </summary>
        /// <param name="name">Profile Name</param>
        /// <param name="filePath">Profile FilePath</param>
        public ResizeProfileEntry(string name, string filePath)
        {
            this.Name = name;
            this.FilePath = filePath;
        }
    }
}
