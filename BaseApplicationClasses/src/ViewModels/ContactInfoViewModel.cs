/*
 * Copies contact details from AppManager.ContactInfo into plain properties when it is built, so a
 * view can bind to them. Later changes to AppManager are not reflected, and ShowAllInfo lets the
 * view show less.
 */
using BaseLib;

namespace BaseApplicationClasses.ViewModels
{
    public class ContactInfoViewModel
    {
        public string Email { get; set; }
        public string Site { get; set; }
        public string Skype { get; set; }
        public string Tel { get; set; }
        public string SupportTel { get; set; }
        public bool ShowAllInfo { get; set; } = true;
        public ContactInfoViewModel(bool showAllInfo=true)
        {
            ShowAllInfo = showAllInfo;
            Email = AppManager.ContactInfo.Email;
            Site = AppManager.ContactInfo.Site;
            Skype = AppManager.ContactInfo.Skype;
            Tel = AppManager.ContactInfo.Tel;
            SupportTel = AppManager.ContactInfo.SupportTel;
        }
    }
}
