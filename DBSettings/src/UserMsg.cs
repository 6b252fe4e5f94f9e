/*
 * Points the shared user message handling at this module's resource strings for its message
 * lookups.
 */
using System.Resources;
using UIMessager.Services;

namespace DBSettings
{
    internal class UserMsg : UserMsgManager
    {
        protected override ResourceManager ResCurrentModule
        {
            get
            { return new ResourceManager("DBSettings.Properties.Resources", typeof(MainWindow).Assembly); }
        }
    }
}
