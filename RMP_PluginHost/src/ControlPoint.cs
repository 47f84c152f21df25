namespace RMP_PluginHost
{
    /// <summary>
    /// The points of BatchResizer's work at which a plug-in processes the image.
    /// </summary>
    public enum ControlPoint
    {
        BeforeResize,
        AfterResize
    }
}
