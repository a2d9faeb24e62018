/*
 * Keeps a folder of spell-check dictionaries. It lists every dictionary that has both a .dic file
 * and a matching .aff file, and it stores the chosen dictionary's name in Current.txt in that
 * folder. Each method catches and logs its own exceptions and does not throw. On failure the list
 * comes back empty or the name comes back as "". GetDictionaryList creates the folder when it is
 * missing. SaveCurrentDictionary writes only when the folder already exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.SwitchMail
{
    public class NHunspellDictionary
    {
        string dictPath;

        const string logId = "NHunspellDictionary";
        const string currentDictFile = "Current.txt";

        public NHunspellDictionary(string dictPath)
        {
            this.dictPath = dictPath;
            Log.LogOkLowLevel(logId, "NHunspellDictionary, Read dictionary from " + dictPath);
        }

        public List<string> GetDictionaryList()
        {
            var result = new List<string>();
            try
            {
                if (Directory.Exists(dictPath))
                {
                    // The ".dic" check is an ordinal-free, case-sensitive EndsWith, so "en_US.DIC"
                    // is not listed. Only the top level of the folder is searched.
                    foreach (var file in Directory.EnumerateFiles(dictPath, "*", SearchOption.TopDirectoryOnly).Where(s => s.EndsWith(".dic")).ToList())
                    {
                        // A .dic file is listed only when its pair exists, for example "en_US.dic"
                        // needs "en_US.aff" beside it.
                        string affFile = Path.ChangeExtension(file, "aff");
                        if (File.Exists(affFile))
                        {
                            // The name is the file name with ".dic" removed, for example
                            // "en_US.dic" gives "en_US".
                            result.Add(Path.GetFileName(file).Replace(".dic", ""));
                        }
                    }
                }
                else
                {
                    Log.LogOkLowLevel(logId, "GetDictionaryList. Create dictionary " + dictPath);
                    Directory.CreateDirectory(dictPath);
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "GetDictionaryList failed: ", ex);
            }

            return result;
        }

        public string GetCurrentDictionary()
        {
            try
            {
                if (File.Exists(Path.Combine(dictPath, currentDictFile)))
                {
                    // Only the first line is used. An empty Current.txt makes strArray[0] throw,
                    // and the catch below logs it and returns "".
                    string[] strArray = File.ReadAllLines(Path.Combine(dictPath, currentDictFile));
                    Log.LogOkLowLevel(logId, "GetCurrentDictionary. Current dictionary = " + strArray[0]);
                    return strArray[0];
                }
                else
                    Log.LogWarningLowLevel(logId, "GetCurrentDictionary. Current.txt does not exist");
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "GetCurrentDictionary failed: ", ex);
            }
            // "" means that no dictionary is chosen or that reading failed.
            return "";
        }

        public void SaveCurrentDictionary(string dict)
        {
            try
            {
                Log.LogOkLowLevel(logId, "SaveCurrentDictionary. Dictionary = " + dict);
                // When the folder is missing, the choice is not saved and only the log line above
                // is written.
                if (Directory.Exists(dictPath))
                {
                    File.WriteAllText(Path.Combine(dictPath, currentDictFile), dict);
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "SaveCurrentDictionary " + dict + " failed: ", ex);
            }
        }
    }
}
