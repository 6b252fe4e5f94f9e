using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;

namespace BaseLib.ExceptionManager
{
    /// <summary>
    /// An exception that carries the text for the user: texts of the resources named (joined with the separators), or
    /// the message of the exception behind it.
    /// </summary>
    public class UserException : Exception
    {
        public UserException(Exception baseExcept, bool writeLog)
            : base(GetExceptionMsg(baseExcept), baseExcept)
        {
            UserMsg = Message;
            if (writeLog)
                AppManager.WriteLog(baseExcept, UserMsg);
        }

        /// <param name="msgName">Name of the text in the resources; when null, the message of baseExcept is used.</param>
        public UserException(ResourceManager res, string msgName, Exception baseExcept, bool writeLog)
            : this(res, msgName == null ? null : new List<string> { msgName }, null, baseExcept, writeLog)
        {
        }

        /// <param name="msgNames">Names of the texts in the resources.</param>
        /// <param name="msgSeparators">Separator after each text but the last (a new line where none is given).</param>
        public UserException(ResourceManager res, List<string> msgNames, List<string> msgSeparators, Exception baseExcept, bool writeLog)
            : base(GetResourceMsg(res, msgNames, msgSeparators) ?? GetExceptionMsg(baseExcept), baseExcept)
        {
            UserMsg = Message;
            if (writeLog)
                AppManager.WriteLog(baseExcept, UserMsg);
        }

        /// <summary>
        /// Text for the user.
        /// </summary>
        public string UserMsg { get; private set; }

        private static string GetExceptionMsg(Exception baseExcept)
        {
            if (baseExcept == null)
                return string.Empty;
            var userException = baseExcept as UserException;
            return userException != null ? userException.UserMsg : baseExcept.Message;
        }

        private static string GetResourceMsg(ResourceManager res, List<string> msgNames, List<string> msgSeparators)
        {
            if (msgNames == null || msgNames.Count == 0)
                return null;

            var text = new StringBuilder();
            for (int i = 0; i < msgNames.Count; i++)
            {
                if (i > 0)
                    text.Append(msgSeparators != null && i - 1 < msgSeparators.Count ? msgSeparators[i - 1] : Environment.NewLine);
                var name = msgNames[i];
                text.Append(name == null ? string.Empty : (res != null ? res.GetString(name) : null) ?? name);
            }
            return text.ToString();
        }
    }
}
