/*
 * Keeps standard message texts keyed by an integer placement, turns them into one delimited string
 * and back, and raises MessagesChanged after each change. Deserialize replaces the whole set,
 * while AddBinding, RemoveBinding and UpdateBinding edit it. RemoveBinding renumbers the remaining
 * entries from zero, so placements keep matching list positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Brivevan.Cs.Mod.SwitchSocial
{
    public class StandardMessageManager
    {
        private Dictionary<int, string> messages = new Dictionary<int, string>();
     
        /// <summary>
        /// Separator between entries; the placement separator below sits inside one entry, between
        /// its placement and its text.
        /// </summary>
        private string[] setsplitter = new string[] { "-:zy:-" };
        private string[] placementplitter = new string[] { "-:zydel:-" };

        public List<string> Messages
        {
            get
            {
                // Returns a copy of the texts, so callers cannot change the stored map through it.
                return new List<string>(messages.Values);
            }
        }

        private void ClearAll()
        {
            messages.Clear();
        }

        public void Deserialize(string str)
        {

            ClearAll();

            // Serialize ends with a trailing entry separator; RemoveEmptyEntries drops the empty
            // piece after it.
            string[] forms = str.Split(setsplitter, StringSplitOptions.RemoveEmptyEntries);

            foreach (string form in forms)
            {
                string trimmedform = form.Trim();
                string[] formatreso = trimmedform.Split(placementplitter, StringSplitOptions.RemoveEmptyEntries);
                // Entries that do not split into exactly a placement and a text are skipped. A
                // non-numeric placement makes int.Parse throw and a repeated one makes Add throw,
                // which leaves the set partly loaded with no event raised.
                if(formatreso.Length == 2){
                    int placement = int.Parse(formatreso[0].Trim());
                    messages.Add(placement, formatreso[1]);
                }
            }

            OnMessagesChanged();
        }

        public string Serialize()
        {
            var ret = new StringBuilder();
            // Example: {0:"Hi", 1:"Bye"} becomes 0-:zydel:-Hi-:zy:-1-:zydel:-Bye-:zy:-.
            foreach (var preffer in messages)
            {
                ret.Append(preffer.Key);
                ret.Append(placementplitter[0]);
                ret.Append(preffer.Value);
                ret.Append(setsplitter[0]);
            }
            return ret.ToString();
        }

        public void AddBinding(int placement, string message)
        {
            // Add throws if the placement is already taken.
            messages.Add(placement, message);
            OnMessagesChanged();
        }

        public void RemoveBinding(int placement)
        {
            if (messages.ContainsKey(placement))
            {
                messages.Remove(placement);
                //Rebuild messages
                int newPlacement = 0;
                Dictionary<int, string> deserializedmessages = new Dictionary<int, string>();
                // Reassigns keys 0, 1, 2 and so on in enumeration order; removing 1 from keys 0,
                // 1, 2 leaves keys 0 and 1.
                foreach (var message in messages)
                {
                    deserializedmessages.Add(newPlacement, message.Value);
                    newPlacement++;
                }
                messages = deserializedmessages;
                OnMessagesChanged();
            }
        }

        public void UpdateBinding(int placementA, int placementB)
        {
            if (messages.ContainsKey(placementA) && messages.ContainsKey(placementB))
            {
                string messageA = messages[placementA];
                string messageB = messages[placementB];
                messages[placementB] = messageA;
                messages[placementA] = messageB;
                OnMessagesChanged();
            }
        }

        public event EventHandler MessagesChanged;

        private void OnMessagesChanged()
        {
            if (MessagesChanged != null)
            {
                MessagesChanged(this, EventArgs.Empty);
            }
        }

    }
}
