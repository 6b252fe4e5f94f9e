/*
 * Builds and writes license request files. PrepareLexciseRequest fills a new LexciseRequest with
 * the installation id, identifiers of this machine, the reason and the local generation time.
 * SaveLexciseRequest then serializes the RequestData part on its own into XML bytes, stores them
 * in RequestContent, and writes the whole request as XML to the chosen file. So a request is
 * prepared first and saved second. LexciseRequestDefaultFileName only composes a suggested file
 * name.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using BaseApplicationClasses.ViewModels;
using BaseLib;
using BaseLib.Project_features.Lexcises;
using OS = BaseLib.OS;

namespace BaseApplicationClasses.Helpers.Lexcises
{
    public static class LexciseRequestManager
    {
        static readonly string LEXCISE_REQUEST_FILE_NAME = "License request";

        public static readonly string LEXCISE_REQUEST_FILE_EXTENSION = "licr";

        /// <summary>
        /// The reason is stored as its enum number, for example FirstTime becomes 0 and Overdue
        /// becomes 3.
        /// </summary>
        public static LexciseRequest PrepareLexciseRequest(RequestReasons reason)
        {
            LexciseRequest request = new LexciseRequest();
            request.PublicData.InstallationId = AppManager.InitializeInfo.InstallationId;

            request.RequestData.ComputerName = NetworkManager.GetHostName();
            request.RequestData.MotherboardId = HardwareManager.GetMotherboardID();
            request.RequestData.CpuId = HardwareManager.GetCPUID();
            request.RequestData.Reason = (int)reason;
            request.RequestData.OSInfo = OS.CurrentOS.GetCurrentOS().Properties;
            // Local time, not UTC.
            request.RequestData.GenerateDate = DateTime.Now;
            request.RequestData.ProductId = HardwareManager.GetOSID();

            return request;
        }

        public static bool SaveLexciseRequest(LexciseRequest request, string filename)
        {
            // A null or empty file name is rejected before any serialization work.
            if (String.IsNullOrEmpty(filename))
            {
                AppManager.WriteLog("Not specified file for license request saving!");
                return false;
            }

            // RequestContent is recomputed on every save and overwrites any earlier value on the
            // request object that was passed in.
            request.RequestContent = GetRequestContent(request.RequestData);

            if (request.RequestContent == null)
            {
                AppManager.WriteLog("RequestContent is null!");
                return false;
            }

            TextWriter writer = null;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(LexciseRequest));
                // The false argument makes the writer overwrite an existing file rather than
                // append to it.
                writer = new StreamWriter(filename, false);
                xmlSerializer.Serialize(writer, request);
                return true;
            }
            catch (Exception)
            {
                AppManager.WriteLog("Can't serialize Request!");
                return false;
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Default request file name without extension
        /// </summary>
        public static string LexciseRequestDefaultFileName(string computerName, string progName)
        {
            // For example, computer "PC1" and program "App" give "License request App [PC1]".
            return string.Format("{0} {1} [{2}]", LEXCISE_REQUEST_FILE_NAME, progName, computerName);
        }

        /// <summary>
        /// Serializes only the RequestData section, so RequestContent holds an XML copy of exactly
        /// those fields; any failure is logged and yields null.
        /// </summary>
        static byte[] GetRequestContent(RequestInfo requestInfo)
        {
            MemoryStream memStream = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(RequestInfo));
                memStream = new MemoryStream();
                serializer.Serialize(memStream, requestInfo);
                byte[] content = FileManager.StreamToByte(memStream);
                return content;
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Can't get RequestContent!");
                return null;
            }
            finally
            {
                if (memStream != null)
                    memStream.Close();
            }
        }
    }
}
