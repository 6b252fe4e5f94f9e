namespace BaseLib.OS
{
    /// <summary>
    /// Description of an operating system (sent with a licence request).
    /// </summary>
    public class OSProperties
    {
        public string Caption { get; set; }
        public string Version { get; set; }
        public string ServicePack { get; set; }
        public bool Is64Bit { get; set; }
    }
}
