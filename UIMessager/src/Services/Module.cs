/*
 * Creates a new ResourceManager for this assembly's resources on every access.
 */
namespace UIMessager.Services
{
	using System.Resources;
	using UIMessager.Properties;
	public static class Module
    {
        public static ResourceManager ResCurrentModule => new ResourceManager("UIMessager.Properties.Resources", typeof(MainWindow).Assembly);
	}
}
