/*
 * Loads the application's startup configuration from an XML resource embedded in the given
 * assembly. The resource is found through the namespace of the assembly's type named App and
 * deserialized into InitializeInfo. If the type or resource is missing or deserialization fails,
 * null is returned and the cause is logged.
 */
using BaseLib;
using BaseLib.Project_features;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace BaseApplicationClasses.Helpers
{
    /// <summary>
    /// Класс, содержащий вспомогательные методы к классу InitializeInfo
    /// </summary>
    public class InitializeInfoManager
    {
        private static readonly string INITIALIZE_INFO_FILE_NAME = "InitializeInfo";

        /// <summary>
        /// More than one type named App makes SingleOrDefault throw, and that happens before the
        /// try, so it is not caught here.
        /// </summary>
        public static InitializeInfo GetInitializeInfo(Assembly assembly)
        {
            //Поиск класса App
            var appType = assembly.GetTypes().SingleOrDefault(t => t.Name == "App");
            if (appType == null)
            {
                AppManager.WriteLog(string.Format("Not found App in assembly {0}", assembly));
                return null;
            }

            //Формирование пути к ресурсу InitializeInfo
            var manifestPath = appType.Namespace + "." + INITIALIZE_INFO_FILE_NAME;
            // E.g. App in namespace Ship.Client gives the resource name
            // Ship.Client.InitializeInfo, which must match the embedded resource exactly.
            Stream initializeInfoFileStream = assembly.GetManifestResourceStream(manifestPath);
            //Если такого ресурса не существует
            if (initializeInfoFileStream == null)
            {
                AppManager.WriteLog(string.Format("Not found resource path {0} in assembly {1}", manifestPath, assembly));
                return null;
            }

            try
            {
                var serializer = new XmlSerializer(typeof(InitializeInfo));

                var initInfo = (InitializeInfo)serializer.Deserialize(initializeInfoFileStream);

                return initInfo;
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, "Can't deserialize InitializeInfo!");
                return null;
            }
            finally
            {
                // Runs on success and on deserialization failure alike, so the resource stream is
                // never left open past this method.
                initializeInfoFileStream.Close();
            }
        }
    }

}
