/*
 * Reads optional softphone overrides from a switch.ini file and exposes them as read-only strings.
 * ReadData must be called before the properties are read. Until then, and for every key the file
 * does not set, each property stays null. The file is scanned line by line while tracking which
 * section is current: only key=value lines under a [SOFTPHONE] header are used, and any other
 * bracketed header ends that section.
 */
using System;
using System.IO;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Config
{
    public class switchIniSettingsSoftPhone
    {

        public string SoftphoneServerhost
        {
            get { return this.softphoneServerhost; }
        }

        public string SoftphoneServerproxy
        {
            get { return this.softphoneServerproxy; }
        }

        public string SoftphoneUsername
        {
            get { return this.softphoneUsername; }
        }

        public string SoftphonePassword
        {
            get { return this.softphonePassword; }
        }

        public string SoftphoneExtension
        {
            get { return this.softphoneextension; }
        }

        /// <summary>
        /// Each field holds the trimmed value of the last matching key in the file, so a key given
        /// twice keeps its later value. Null means the key was not set.
        /// </summary>
        private string softphoneServerhost = null;
        private string softphoneServerproxy = null;
        private string softphoneUsername = null;
        private string softphonePassword = null;
        private string softphoneextension = null;


        public switchIniSettingsSoftPhone()
        {
        }

        /// <summary>
        /// Does nothing when switch.ini is absent, and earlier values stay in place. The path is
        /// relative, so it resolves against the process's current directory. A second call re-reads
        /// the file and overwrites only the keys it finds.
        /// </summary>
        public void ReadData()
        {
            if (File.Exists("switch.ini") == true)
            {
                Log.LogOkTopLevel("Softphone", "Reading settings from switch.ini");
                string[] lines = File.ReadAllLines("switch.ini");
                // Name of the section the scan is in. While it is empty, key lines are skipped
                // until a [SOFTPHONE] header appears.
                string block = "";

                foreach (string line in lines)
                {
                    string thisline = line.Trim();
                    // This upper-cased copy is used for the header test, so "[softphone]" also
                    // matches.
                    string thisblock = thisline.ToUpper();
                    // Blank lines, and lines whose first non-space character is '#', are ignored
                    // in every section.
                    if (thisline.Length == 0 || thisline.Substring(0, 1).Equals("#"))
                    {
                        continue;
                    }
                    else if (thisblock.Equals("[SOFTPHONE]") == true)
                    {
                        // Key lines are read as softphone settings until another section header
                        // is met.
                        block = "SOFTPHONE";
                    }
                    else if (thisline.StartsWith("[") && thisline.EndsWith("]"))
                    {
                        // Any other header, such as "[GENERAL]", turns key reading off until
                        // [SOFTPHONE] appears again.
                        block = "";
                    }
                    else if (block.Equals("SOFTPHONE") == true)
                    {
                        // "EXTENSION = 204" splits into two parts and sets the extension to "204".
                        // "A=B=C" gives three parts and is dropped, as is a line with no '='. Keys
                        // are compared case-insensitively, and unknown keys have no effect.
                        string[] split = thisline.Split('=');

                        if (split.Length == 2)
                        {
                            switch (split[0].Trim().ToUpper())
                            {
                                case "SERVER_HOST":
                                    this.softphoneServerhost = split[1].Trim();
                                    Log.LogOkTopLevel("Softphone", "Overriding softphone server: " + split[1]);
                                    break;
                                case "SERVER_PROXY":
                                    this.softphoneServerproxy = split[1].Trim();
                                    Log.LogOkTopLevel("Softphone", "Overriding softphone proxy: " + split[1]);
                                    break;
                                case "USERNAME":
                                    this.softphoneUsername = split[1].Trim();
                                    Log.LogOkTopLevel("Softphone", "Overriding softphone username: " + split[1]);
                                    break;
                                case "PASSWORD":
                                    this.softphonePassword = split[1].Trim();
                                    // The password value is kept out of the log, unlike the other
                                    // keys.
                                    Log.LogOkTopLevel("Softphone", "Overriding softphone password");
                                    break;
                                case "EXTENSION":
                                    this.softphoneextension = split[1].Trim();
                                    Log.LogOkTopLevel("Softphone", "Overriding softphone extension: " + split[1]);
                                    break;
                            }
                        }
                    }
                }
            }
        }
    }
}
