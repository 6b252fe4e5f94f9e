/*
 * Reads and writes the Mariner initialization data as XML serialized from ProgramInitialization,
 * in the Mariner system setup folder. Reading takes the first *.info file found, deserializes it
 * and wraps it in a MarinerSystem. Any failure is logged and null is returned. Saving always
 * writes MarinerSystem.info, so when several .info files exist, a later read may pick a different
 * file.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using BaseLib;
using MarinerSetup.Properties;
using MarinerSetup.Models;
using System;

namespace MarinerSetup.Models
{
    internal static class MarinerLoader
    {
        public static MarinerSystem GetMarinerSystemInfo()
        {
            try
            {
                // Directory.EnumerateFiles does not guarantee any order, so with several *.info
                // files the chosen one is not fixed.
                var filePath = Directory.EnumerateFiles(Settings.MarinerSystemSetupFileFolder, "*.info").FirstOrDefault();
                if (filePath == null) throw new Exception("Mariner system info file not found.");
                return LoadMarinerSystemInfo(filePath);
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, "Loading Mariner system info failed!");
            }
            return null;
        }

        static MarinerSystem LoadMarinerSystemInfo(string path)
        {
            FileStream fs = null;
            try
            {
                fs = File.OpenRead(path);

                var xs = new XmlSerializer(typeof(ProgramInitialization));
                // DTD processing is prohibited and no resolver is set, so a file that contains a
                // DTD throws an XmlException here.
                var reader = XmlReader.Create(fs, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
                ProgramInitialization programInitializeInfo = (ProgramInitialization)xs.Deserialize(reader);
                // A null result is turned into an exception, which GetMarinerSystemInfo catches
                // and logs.
                if (programInitializeInfo == null) throw new Exception("InnerExeption: Deserialize program initialization info failed!");
                return new MarinerSystem(programInitializeInfo);
            }
            finally
            {
                // The stream is closed whether deserialization succeeds or throws, and exceptions
                // still propagate to the caller.
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Сохраняет файл инициализации
        /// </summary>
        public static void SaveMarinerInfo(ProgramInitialization initializeInfo)
        {
            TextWriter writer = null;
            try
            {
                var xs = new XmlSerializer(typeof(ProgramInitialization));
                // Passing false overwrites any existing file instead of appending to it.
                // Exceptions are not caught here and reach the caller.
                writer = new StreamWriter(Path.Combine(Settings.MarinerSystemSetupFileFolder, "MarinerSystem.info"), false);
                xs.Serialize(writer, initializeInfo);
            }
            finally
            {
                if (writer != null) writer.Close();
            }
        }
    }
}
