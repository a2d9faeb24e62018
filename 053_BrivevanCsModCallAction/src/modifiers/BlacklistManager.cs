/*
 * Builds a list of blocked phone numbers from configuration and decides whether a call's data
 * names one of them. InitializeBlacklist clears the list, adds the numbers typed into the control,
 * appends numbers read from each external file and then drops duplicates, so it must run before
 * IsBlacklisted gives useful answers. IsBlacklisted chooses which number to test from the call
 * type text, and each test is an exact string match against the list.
 */
namespace Brivevan.Cs.Mod.CallAction.modifiers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Brivevan.Cs.Mod.CallAction.action;
    using Brivevan.Cs.Mod.CallAction.configuration;
    using Brivevan.Cs.Mod.CallAction.configuration.controls;
    using Brivevan.Cs.Mod.CallAction.device.events;

    class BlacklistManager
    {
        List<string> blackList = new List<string>();
        /// <summary>
        /// Separators inside one line of an external file, so "111;222,333" yields three entries.
        /// </summary>
        static string[] blacklistDelimiter = { ";", ",", "\r\n" };

        public BlacklistManager()
        {
        }

        public void InitializeBlacklist(BlackListTreeNode blackListConfiguration)
        {
            blackList.Clear();
            foreach (string phoneNumber in ((BlackListControl)blackListConfiguration.Control).BlackListPhoneNumberText)
            {
                // Typed entries are trimmed, but entries from files are added exactly as split, so
                // "111, 222" keeps the leading space in " 222".
                blackList.Add(phoneNumber.Trim());
            }

            foreach (string entry in ((BlackListControl)blackListConfiguration.Control).ExternalBlackListFilesText)
            {
                // A missing or unreadable file only logs a warning, and the other files still
                // load.
                ProcessExternalNumberFilePath(entry);
            }
            removeDuplicates();
        }

        private void ProcessExternalNumberFilePath(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    string[] allEntries = File.ReadAllLines(filePath);

                    foreach (string line in allEntries)
                    {
                        string[] blacklistNumbers = line.Split(blacklistDelimiter, System.StringSplitOptions.RemoveEmptyEntries);
                        if (blacklistNumbers.Length != 0)
                        {
                            blackList.AddRange(blacklistNumbers);
                        }
                    }
                }
                else
                {
                    Logger.WriteToLog("Cannot load Blacklist file: "+filePath + ". File does not exists", Logger.LogLevel.Warning);
                }
            }
            catch (Exception error)
            {
                // Read errors such as access failures are caught here, so initialization continues
                // with the numbers gathered so far.
                Logger.WriteToLog("Error loading Blacklist file: " + filePath + ". Error: "+error.Message, Logger.LogLevel.Warning);
            }
        }

        /// <summary>
        /// Uses dictionary keys as a set: writing each number as a key keeps a single copy, and the
        /// list is rebuilt from those keys.
        /// </summary>
        private void removeDuplicates()
        {
            var dict = new Dictionary<string, int>();

            foreach (string id in blackList)
            {
                dict[id] = 1;
            }

            blackList = new List<string>(dict.Keys);
        }

        public bool IsBlacklisted(ActionData actionData)
        {
            // The call type is stored as text and compared with the enum names. Incoming calls
            // test only the caller and outgoing calls only the callee. Any other value, such as
            // Unknown, tests the callee first and then the caller.
            if (actionData[ActionData.ParameterID.CallType] == CallStateInfo.CallTypeInfo.IncommingCall.ToString())
            {
                if (IsPhoneNumberBlacklisted(actionData[ActionData.ParameterID.CallFromNumber]))
                {
                    Logger.WriteToLog("Calling part (" + actionData[ActionData.ParameterID.CallFromNumber] + ") is blacklisted, no further processing", Logger.LogLevel.Fine);
                    return true;
                }
            }
            else if (actionData[ActionData.ParameterID.CallType] == CallStateInfo.CallTypeInfo.OutgoingCall.ToString())
            {
                if (IsPhoneNumberBlacklisted(actionData[ActionData.ParameterID.CallToNumber]))
                {
                    Logger.WriteToLog("Called part (" + actionData[ActionData.ParameterID.CallToNumber] + ") is blacklisted, no further processing", Logger.LogLevel.Fine);
                    return true;
                }
            }
            else
            {
                if (IsPhoneNumberBlacklisted(actionData[ActionData.ParameterID.CallToNumber]))
                {
                    Logger.WriteToLog("Called part (" + actionData[ActionData.ParameterID.CallToNumber] + ") is blacklisted, no further processing", Logger.LogLevel.Fine);
                    return true;
                }
                if (IsPhoneNumberBlacklisted(actionData[ActionData.ParameterID.CallFromNumber]))
                {
                    Logger.WriteToLog("Calling part (" + actionData[ActionData.ParameterID.CallFromNumber] + ") is blacklisted, no further processing", Logger.LogLevel.Fine);
                    return true;
                }
            }

            return false;
        }

        private bool IsPhoneNumberBlacklisted(string phoneNumber)
        {
            // Exact, case-sensitive comparison, so "+4930" and "004930" count as different
            // numbers.
            if (blackList.Contains(phoneNumber))
            {
                return true;
            }
            return false;
        }
    }
}
