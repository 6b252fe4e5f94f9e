namespace IWshRuntimeLibrary
{
    using System;
    using System.Reflection;

    /// <summary>
    /// The Windows Script Host shell object, created late-bound from its ProgID "WScript.Shell".
    /// </summary>
    public class WshShell
    {
        private readonly object _shell;

        public WshShell()
        {
            _shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell", true));
        }

        /// <summary>
        /// Returns the shortcut object for the path (an IWshShortcut); nothing is written until
        /// its Save is called.
        /// </summary>
        public object CreateShortcut(string pathLink)
        {
            return _shell.GetType().InvokeMember("CreateShortcut", BindingFlags.InvokeMethod, null, _shell, new object[] { pathLink });
        }
    }
}
