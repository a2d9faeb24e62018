/*
 * Reads optional switch plugin overrides from a file named switch.ini in the current working
 * directory and exposes them through read-only properties. Until ReadData is called, the
 * properties return the field defaults, and if the file does not exist nothing changes. ReadData
 * processes the file line by line. Blank lines and lines starting with '#' are skipped, bracketed
 * headers select a section case-insensitively, and key=value lines are read according to the
 * current section. Fields are only overwritten and never reset, so a second call applies the file
 * on top of the values already held.
 */
using System;
using System.IO;
using System.Text;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Config
{
    public class IniSettings
    {


        /// <summary>
        /// Defaults to true. A CHECKCALLERNUMBER line whose value is not a valid bool sets it to
        /// false, not back to the default.
        /// </summary>
        public bool CheckCallerNumber
        {
            get
            {
                return checkcallernumberpick;
            }
        }

        public string CallerNumber
        {
            get
            {
                return caller_number;
            }
        }
        /// <summary>
        /// True once any CALLERNUMBER line is seen, even one with an empty value, because ReadData
        /// stores "" rather than null in that case.
        /// </summary>
        public bool HasCallerNumber
        {
            get
            {
                return caller_number != null;
            }
        }

        /// <summary>
        /// True only when NOTIFY_CHANNEL parsed as a bool. When it is false, NotifyIncommingChannel
        /// holds the false that bool.TryParse writes on failure.
        /// </summary>
        public bool HasNotifyIncommingChannel
        {
            get
            {
                return hasNotifyIncommingChannel;
            }
        }
        public bool NotifyIncommingChannel
        {
            get
            {
                return notifyIncommingChannel;
            }
        }
        public bool HasVisualizeNotifyingChannels
        {
            get
            {
                return hasvisualizenotifyingchannels;
            }
        }
        public bool VisualizeNotifyingChannels
        {
            get
            {
                return visualizenotifyingchannels;
            }
        }

        public string TargetdeviceSiptrunk
        {
            get
            {
                return targetdeviceSiptrunk;
            }
        }
        public string TargetdeviceExtension
        {
            get
            {
                return targetdeviceExtension;
            }
        }

        /// <summary>
        /// Zero when the key is absent or its value is not an integer.
        /// </summary>
        public int ReactivateFromUnavailableTimeout
        {
            get
            {
                return reactivatefromunavailabletimeout;
            }
        }
        /// <summary>
        /// Only values above zero count, so a negative timeout is treated the same as no timeout.
        /// </summary>
        public bool HasReactivateFromUnavailableTimeout
        {
            get
            {
                return reactivatefromunavailabletimeout > 0;
            }
        }
        public string XmppUsername
        {
            get
            {
                return xmppUsername;
            }
        }
        public string XmppPassword
        {
            get
            {
                return xmppPassword;
            }
        }
        public string XmppResource
        {
            get
            {
                return xmppResource;
            }
        }

        public string AmiProxyHost
        {
            get
            {
                return amiproxyhost;
            }
        }
        /// <summary>
        /// Zero when the key is absent or its value is not an integer, because int.TryParse writes
        /// 0 on failure.
        /// </summary>
        public int AmiProxyPort
        {
            get
            {
                return amiproxyport;
            }
        }

        public string OutgoingTrunk
        {
            get
            {
                return outgoingtrunk;
            }
        }

        /// <summary>
        /// Unlike the other strings, this starts as empty rather than null. ReadData stores it in
        /// upper case because its section is parsed from the upper-cased line.
        /// </summary>
        public string OperatorTargetDevice_Extension
        {
            get
            {
                return operator_target_device_extension;
            }
        }

        /// <summary>
        /// These initial values are what the properties return when the file or a key is absent.
        /// </summary>
        private bool checkcallernumberpick = true;
        private string caller_number = null;

        private bool hasNotifyIncommingChannel = false;
        private bool notifyIncommingChannel = false;
        private bool hasvisualizenotifyingchannels = false;
        private bool visualizenotifyingchannels = false;

        private string targetdeviceSiptrunk = null;
        private string targetdeviceExtension = null;

        private int reactivatefromunavailabletimeout = 0;

        private string xmppUsername = null;
        private string xmppPassword = null;
        private string xmppResource = null;

        private string amiproxyhost = null;
        private int amiproxyport = 0;

        private string outgoingtrunk = null;

        string operator_target_device_extension = string.Empty;

        public IniSettings()
        {
        }

        /// <summary>
        /// Exceptions thrown while reading an existing file are not caught here.
        /// </summary>
        public void ReadData()
        {
            // The relative path is resolved against the process's current directory. If the file
            // is missing, every field keeps its default.
            if (System.IO.File.Exists("switch.ini"))
            {
                Log.LogOkTopLevel(logId, "Reading settings from switch.ini");
                string[] lines = System.IO.File.ReadAllLines("switch.ini");
                string currentSection = "";
                foreach (string line in lines)
                {
                    // l keeps the original case for values. L is upper-cased for header matching
                    // and for the sections whose values are case-insensitive.
                    string l = line.Trim();
                    string L = l.ToUpper();
                    // Only a leading '#' marks a comment. A '#' later in the line stays part of
                    // the value.
                    if (l.Length == 0 || l.Substring(0, 1).Equals("#"))
                    {
                        continue;
                    }
                    else if (L.Equals("[SUBSCRIBE]"))
                    {
                        currentSection = "SUBSCRIBE";
                        // Switching to this section makes its entries skipped, instead of being
                        // read under the previous section.
                        Log.LogWarningLowLevel(logId, "SUBSCRIBE: Obsolete setting");
                    }
                    else if (L.Equals("[QUEUED_CHANNEL_VIEW]"))
                    {
                        currentSection = "QUEUED_CHANNEL_VIEW";
                    }
                    else if (L.Equals("[AMI]"))
                    {
                        currentSection = "AMI";
                    }
                    else if (L.Equals("[XMPP]"))
                    {
                        currentSection = "XMPP";
                    }
                    else if (L.Equals("[TARGET_DEVICE]"))
                    {
                        currentSection = "TARGET_DEVICE";
                    }
                    else if (L.Equals("[BEHAVIOUR]"))
                    {
                        currentSection = "BEHAVIOUR";
                    }
                    else if (L.Equals("[OPERATOR_TARGET_DEVICE]"))
                    {
                        currentSection = "OPERATOR_TARGET_DEVICE";
                    }
                    else
                    {
                        // Any line that is not a known header, including an unknown bracketed one,
                        // is treated as an entry of the current section. Before the first header
                        // currentSection is empty, so entries there are ignored.
                        if (currentSection.Equals("SUBSCRIBE"))
                        {
                            continue;
                        }
                        else if (currentSection.Equals("QUEUED_CHANNEL_VIEW"))
                        {
                            // Splitting on every '=' means a line containing a second '=' gives
                            // more than two parts and is ignored. Keys are matched against
                            // upper-case literals, and bool.TryParse accepts TRUE or FALSE in any
                            // case.
                            string[] tmp = L.Split(new char[] { '=' });
                            if (tmp.Length == 2)
                            {
                                switch (tmp[0].Trim())
                                {
                                    case "NOTIFY_CHANNEL":
                                        // For example, 'notify_channel = yes' fails to parse,
                                        // which leaves both the flag and the value false.
                                        hasNotifyIncommingChannel = bool.TryParse(tmp[1].Trim(), out notifyIncommingChannel);
                                        break;

                                    case "VISUALIZE_NOTIFYING_CHANNELS":
                                        hasvisualizenotifyingchannels = bool.TryParse(tmp[1].Trim(), out visualizenotifyingchannels);
                                        break;
                                }
                            }
                        }
                        else if (currentSection.Equals("AMI"))
                        {
                            // Uses l so host and trunk values keep their case, and only the key is
                            // upper-cased. For example, 'proxy_port = 1234' splits into
                            // 'proxy_port ' and ' 1234', which matches PROXY_PORT and gives 1234.
                            string[] tmp = l.Split(new char[] { '=' });
                            if (tmp.Length == 2)
                            {
                                switch (tmp[0].Trim().ToUpper())
                                {
                                    case "PROXY_HOST":
                                        amiproxyhost = tmp[1].Trim();
                                        Log.LogOkTopLevel(logId, "Overriding amiproxy ip: " + amiproxyhost);
                                        break;

                                    case "PROXY_PORT":
                                        // The return value is ignored. An unparsable port leaves
                                        // 0, and the log line reports 0.
                                        int.TryParse(tmp[1].Trim(), out amiproxyport);
                                        Log.LogOkTopLevel(logId, "Overriding amiproxy port: " + amiproxyport);
                                        break;

                                    case "OUTGOINGTRUNK":
                                        outgoingtrunk = tmp[1].Trim();
                                        Log.LogOkTopLevel(logId, "Overriding outgoing siptrunk: " + outgoingtrunk);
                                        break;


                                }
                            }
                        }
                        else if (currentSection == "XMPP")
                        {
                            string[] tmp = l.Split(new char[] { '=' });
                            if (tmp.Length == 2)
                            {
                                switch (tmp[0].Trim().ToUpper())
                                {
                                    case "USERNAME":
                                        xmppUsername = tmp[1].Trim();
                                        Log.LogOkTopLevel(logId, "Overriding xmpp username: " + xmppUsername);
                                        break;

                                    case "PASSWORD":
                                        xmppPassword = tmp[1].Trim();
                                        // The password value is deliberately left out of the log
                                        // text.
                                        Log.LogOkTopLevel(logId, "Overriding xmpp password: [Not telling you]");
                                        break;

                                    case "RESOURCE":
                                        xmppResource = tmp[1].Trim();
                                        Log.LogOkTopLevel(logId, "Overriding xmpp resource: " + xmppResource);
                                        break;
                                }
                            }
                        }
                        else if (currentSection.Equals("TARGET_DEVICE"))
                        {
                            string[] tmp = l.Split(new char[] { '=' });
                            if (tmp.Length == 2)
                            {
                                switch (tmp[0].Trim().ToUpper())
                                {
                                    case "SIPTRUNK":
                                        targetdeviceSiptrunk = tmp[1].Trim();
                                        // The log shows the untrimmed value, while the field
                                        // stores the trimmed one.
                                        Log.LogOkTopLevel(logId, "Overriding targetdevice siptrunk: " + tmp[1]);
                                        break;

                                    case "EXTENSION":
                                        targetdeviceExtension = tmp[1].Trim();
                                        Log.LogOkTopLevel(logId, "Overriding targetdevice extension: " + tmp[1]);
                                        break;

                                    case "CALLERNUMBER":
                                        caller_number = tmp[1].Trim();
                                        Log.LogOkTopLevel(logId, "Overriding targetdevice callernumber: " + tmp[1]);
                                        break;

                                    case "CHECKCALLERNUMBER":
                                        // An invalid value ends as false rather than the field's
                                        // true default.
                                        if (!bool.TryParse(tmp[1].Trim(), out checkcallernumberpick))
                                        {
                                            checkcallernumberpick = false;
                                        }
                                        Log.LogOkTopLevel(logId, "Overriding targetdevice checkcallernumber: " + checkcallernumberpick);
                                        break;
                                }

                            }
                            else if (tmp.Length == 1)
                            {
                                switch (tmp[0].Trim().ToUpper())
                                {
                                    case "CALLERNUMBER":
                                        caller_number = "";
                                        Log.LogOkTopLevel(logId, "Overriding targetdevice callernumber: " + caller_number);
                                        break;
                                }
                            }

                        } else if (currentSection.Equals("OPERATOR_TARGET_DEVICE"))
                        {
                            // Parsed from L, so the stored extension is upper-cased.
                            string[] tmp = L.Split(new char[] { '=' });
                            if (tmp.Length == 2)
                            {
                                switch (tmp[0].Trim())
                                {
                                    case "EXTENSION":
                                        operator_target_device_extension = tmp[1].Trim();
                                        break;
                                }
                            }
                        }
                        else if (currentSection.Equals("BEHAVIOUR"))
                        {
                            string[] tmp = L.Split(new char[] { '=' });
                            if (tmp.Length == 2)
                            {
                                switch (tmp[0].Trim())
                                {
                                    case "REACTIVATE_FROM_UNAVAILABLE_TIMEOUT":
                                        // A failed parse gives 0. For example, '30s' gives 0, so
                                        // HasReactivateFromUnavailableTimeout is false.
                                        if (!int.TryParse(tmp[1].Trim(), out reactivatefromunavailabletimeout))
                                        {
                                            reactivatefromunavailabletimeout = 0;
                                        }
                                        break;

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins the items' ToString results with ", ". An empty list gives "", one item gives its
        /// own text, and [1, 2, 3] gives "1, 2, 3". A null list throws when Count is read.
        /// </summary>
        private string ToString<T>(System.Collections.Generic.List<T> list)
        {
            if (list.Count == 0)
            {
                return "";
            }
            else if (list.Count == 1)
            {
                return list[0].ToString();
            }
            else
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (T t in list)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(", ");
                    }
                    sb.Append(t.ToString());
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Identifier passed as the first argument to every Log call in this class.
        /// </summary>
        private static string logId = "Inisettings";
    }
}
