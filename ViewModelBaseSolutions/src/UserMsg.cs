/*
 * Points UserMsgManager's message lookups at this assembly's resources.
 */
using System.Resources;
using UIMessager.Services;

namespace ViewModelBaseSolutions
{
    internal class UserMsg : UserMsgManager
    {
        protected override ResourceManager ResCurrentModule => Properties.Resources.ResourceManager;
    }
}
