/*
 * Parses command-line tokens into a SetupSession and builds the same tokens back from a finished
 * Setup. CreateArgs and ProcessArgs are inverses over the SessionArgs names: the current language,
 * the regime and the setup type each map to one token. For example, Russian, ForMultiUsers and
 * Client give "ru", "multi", "client", which ProcessArgs turns back into those three values. Each
 * SetupSession field stays null when no token sets it, so callers can tell "not given" from a
 * chosen value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BaseLib;
using BaseLib.Project_features;

namespace MarinerSetup.Models
{
    class SetupSession
    {
        public LanguageTypes? LaguageValue { get; set; }
        public RegimeType? Regime { get; set; }
        public SetupType? Type { get; set; }
    }
    
    static class SetupSessionManager
    {
        public static SetupSession CustomSetupSession { get; private set; }

        /// <summary>
        /// Returns null rather than an empty session when there are no arguments. Tokens that do
        /// not parse as a SessionArgs name are skipped. When two tokens set the same field, the
        /// later one wins, so "en ru" yields Rus.
        /// </summary>
        public static SetupSession ProcessArgs(string[] args)
        {
            if (args == null || args.Count() == 0) return null;

            SetupSession ss = new SetupSession();
            SessionArgs sessionArg;
            
            foreach(var arg in args)
            {
                if (!Enum.TryParse<SessionArgs>(arg, out sessionArg))
                    continue;

                switch (sessionArg)
                {
                    case SessionArgs.en:
                        ss.LaguageValue = LanguageTypes.Eng;
                        break;
                    case SessionArgs.ru:
                        ss.LaguageValue = LanguageTypes.Rus;
                        break;
                    case SessionArgs.single:
                        ss.Regime = RegimeType.ForSingleUser;
                        break;
                    case SessionArgs.multi:
                        ss.Regime = RegimeType.ForMultiUsers;
                        break;
                    case SessionArgs.server:
                        ss.Type = SetupType.Server;
                        break;
                    case SessionArgs.client:
                        ss.Type = SetupType.Client;
                        break;
                }
            }
            return ss;
        }

        /// <summary>
        /// Any language, regime or type without a matching case adds no token. The list can
        /// therefore be empty, and ProcessArgs maps an empty list to a null session.
        /// </summary>
        public static List<string> CreateArgs(Setup setup)
        {
            List<string> args = new List<string>();

            var lang = LanguageHelper.GetCurrentLanguage();
            switch (lang)
            {
                case LanguageTypes.Rus:
                    args.Add(SessionArgs.ru.ToString());
                    break;
                case LanguageTypes.Eng:
                    args.Add(SessionArgs.en.ToString());
                    break;
            }

            switch (setup.Regime)
            {
                case RegimeType.ForSingleUser:
                    args.Add(SessionArgs.single.ToString());
                    break;
                case RegimeType.ForMultiUsers:
                    args.Add(SessionArgs.multi.ToString());
                    break;
            }

            switch (setup.Type)
            {
                case SetupType.Server:
                    args.Add(SessionArgs.server.ToString());
                    break;
                case SetupType.Client:
                    args.Add(SessionArgs.client.ToString());
                    break;
            }
            return args;
        }
    }
}
