namespace RMP_Locales.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the flag images by two-letter language name, and
    /// ObjectIgnoreList.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("RMP_Locales.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
