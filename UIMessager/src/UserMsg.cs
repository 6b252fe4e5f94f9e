namespace UIMessager
{
	using System.Resources;
	using UIMessager.Services;

	/// <summary>
	/// Message manager over this assembly's own resources, for callers that have no resources of
	/// their own.
	/// </summary>
	public class UserMsg : UserMsgManager
	{
		protected override ResourceManager ResCurrentModule => Properties.Resources.ResourceManager;
	}
}
