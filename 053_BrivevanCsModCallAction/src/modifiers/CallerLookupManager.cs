/*
 * Loads a file of "number:name" lines into a map and returns the name for a number. Initialize
 * clears the map before reading, so after a missing file or a read error the map stays empty and
 * every lookup returns an empty string.
 */
namespace Brivevan.Cs.Mod.CallAction.modifiers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Brivevan.Cs.Mod.CallAction;
    using Brivevan.Cs.Mod.CallAction.configuration;
    using Brivevan.Cs.Mod.CallAction.configuration.controls;

    public class CallerLookupManager
    {
        Dictionary<string, string> callerLookupMap = new Dictionary<string, string>();
        static string[] callerLookupDelimiter = { ":" };

        public void Initialize(CallerLookupTreeNode callerLookupConfiguration)
        {
            string callerLookupFile = "";
            callerLookupMap.Clear();
            try
            {
                callerLookupFile = ((CallerLookupControl)callerLookupConfiguration.Control).CallerLookupFileText;
                // A null or empty path also takes the warning branch.
                if (!String.IsNullOrEmpty(callerLookupFile) && File.Exists(callerLookupFile))
                {
                    string[] allEntries = File.ReadAllLines(callerLookupFile);

                    foreach (string line in allEntries)
                    {
                        // Empty parts are dropped, so "123::Ann" still gives two parts. Lines with
                        // one part, or with more than two such as "123:Ann:Work", are skipped.
                        string[] callerEntry = line.Split(callerLookupDelimiter, System.StringSplitOptions.RemoveEmptyEntries);
                        if (callerEntry.Length == 2)
                        {
                            // If a number appears twice, the first name in the file wins.
                            if (!callerLookupMap.ContainsKey(callerEntry[0]))
                            {
                                callerLookupMap.Add(callerEntry[0], callerEntry[1]);
                            }
                        }
                    }
                }
                else
                {
                    Logger.WriteToLog("Cannot load CallerLookup file: " + callerLookupFile + ". File does not exists", Logger.LogLevel.Warning);
                }
            }
            catch (Exception error)
            {
                Logger.WriteToLog("Error loading CallerLookup file: " + callerLookupFile + ". Error: " + error.Message, Logger.LogLevel.Warning);
            }
        }

        public string GetCallerLookup(string phonenumber)
        {
            // Exact key match, with no normalising of the number.
            if (callerLookupMap.ContainsKey(phonenumber))
            {
                Logger.WriteToLog("CallerLookup found for number: " + phonenumber, Logger.LogLevel.Info);
                return callerLookupMap[phonenumber];
            }
            return "";
        }
    }
}
