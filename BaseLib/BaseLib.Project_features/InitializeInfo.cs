namespace BaseLib.Project_features
{
    /// <summary>
    /// Start-up parameters of a program, read from the XML resource "InitializeInfo" embedded beside its App class.
    /// </summary>
    public class InitializeInfo
    {
        /// <summary>
        /// Developer run. False unless the program's own InitializeInfo says otherwise.
        /// </summary>
        public bool IsDevelopmentMode { get; set; }

        /// <summary>
        /// Public RSA key (XML) that verifies the licence signature.
        /// </summary>
        public string OpenKey { get; set; }

        public int InstallationId { get; set; }
    }
}
