namespace BaseLib
{
    /// <summary>
    /// Contacts of the developer's support (AppManager.ContactInfo).
    /// </summary>
    public class ContactInfo
    {
        public string Email { get; set; }
        public string Site { get; set; }
        public string Skype { get; set; }
        public string Tel { get; set; }
        public string SupportTel { get; set; }
    }
}
