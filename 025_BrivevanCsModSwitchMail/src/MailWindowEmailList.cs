using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.SwitchMail
{
    /// <summary>
    /// The addresses the agent has written to, kept one a line in a file under the user's
    /// application data, offered as suggestions while a recipient field is typed.
    /// </summary>
    public class MailWindowEmailList
    {
        const string logId = "MailWindowEmailList";
        static readonly char[] separators = { ';', ',', ' ' };
        readonly string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Brivevan", "Zydesk", "EmailList.txt");
        readonly List<string> emails = new List<string>();

        public MailWindowEmailList()
        {
            try
            {
                if (File.Exists(file))
                    emails.AddRange(File.ReadAllLines(file).Where(l => l.Length > 0));
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "Reading " + file + " failed", ex);
            }
        }

        /// <summary>Adds each valid address of a recipient field that is not known yet.</summary>
        public void UpdateEmailList(string addresses)
        {
            foreach (var address in addresses.Split(separators, StringSplitOptions.RemoveEmptyEntries))
            {
                if (IsValid(address) && !emails.Contains(address, StringComparer.OrdinalIgnoreCase))
                    emails.Add(address);
            }
        }

        public void SaveEmailList()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllLines(file, emails);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "Writing " + file + " failed", ex);
            }
        }

        /// <summary>
        /// The known addresses that begin with the address being typed, the text after the last
        /// separator; none while that is empty.
        /// </summary>
        public List<string> GetAutoCompleteList(string text)
        {
            var typed = LastAddress(text);
            if (typed.Length == 0)
                return new List<string>();
            return emails.Where(e => e.StartsWith(typed, StringComparison.OrdinalIgnoreCase)).OrderBy(e => e).ToList();
        }

        /// <summary>Puts the chosen address in place of the one being typed.</summary>
        public string AppendAutoCompleteEmail(string text, string email)
        {
            return text.Substring(0, text.Length - LastAddress(text).Length) + email;
        }

        static string LastAddress(string text)
        {
            return text.Substring(text.LastIndexOfAny(separators) + 1);
        }

        static bool IsValid(string address)
        {
            try
            {
                return new MailAddress(address).Address == address;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
