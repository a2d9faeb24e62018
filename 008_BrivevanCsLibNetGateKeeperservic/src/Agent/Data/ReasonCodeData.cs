/*
 * Models a queue's reason codes as Json.NET reads them. A nested converter turns the
 * "reason_codes" array into ReasonCodes categories, each holding ReasonCode items. ReasonCodeData
 * then derives Empty, HasCategories and QueueReasonCodes from that list. ReasonCode raises
 * PropertyChanged when its check mark changes, so bound views can follow which codes are picked.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class ReasonCodeData
    {
        [JsonProperty("name")]
        public string QueueName { get; set; }
        /// <summary>
        /// True only when there are no categories and the ReasonCodes list is also empty; a null
        /// category list counts as having none. ReasonCodes must not be null, because Any is called
        /// on it directly.
        /// </summary>
        public bool Empty
        {
            get { return !(QueueReasonCodesCategories?.Any() ?? false) && !ReasonCodes.Any(); }
        }
        /// <summary>
        /// Needs at least two categories, so a single category is treated as a flat list. A null
        /// list gives false through the lifted comparison.
        /// </summary>
        public bool HasCategories
        {
            get { return QueueReasonCodesCategories?.Count > 1; }
        }
        /// <summary>
        /// Returns the first category's live reason list. Without categories it returns a new empty
        /// list on each call, so items added to that result are lost.
        /// </summary>
        public List<ReasonCode> QueueReasonCodes
        {
            get { return QueueReasonCodesCategories?.Count > 0 ? QueueReasonCodesCategories.First().Reasons : new List<ReasonCode>(); }
        }
        [JsonProperty("reason_codes_multiple")]
        public bool MultipleReasonCodes { get; set; } = false;
        [JsonProperty("reason_codes_force")]
        public bool ReasonCodesForced { get; set; } = false;


        /// <summary>
        /// Set by the nested converter, which returns null for a non-array token or a failed parse;
        /// the initial empty list is then replaced by null.
        /// </summary>
        [JsonProperty("reason_codes")]
        [JsonConverter(typeof(SingleOrArrayCallsConverter<ReasonCodes>))]
        public List<ReasonCodes> QueueReasonCodesCategories { get; set; } = new List<ReasonCodes>();

        public List<string> ReasonCodes = new List<string>();

        public int PostponeCount { get; set; } = 0;
        public int MaxPostponeCount { get; set; } = -1;

        public bool CanCancelCallbackReasonCodes { get; set; } = false;

        /// <summary>
        /// Despite T, it always builds a List&lt;ReasonCodes&gt;, reading each category's name and
        /// its codes' value fields by hand. The ReasonCodeConverter on ReasonCodes.Reasons
        /// therefore plays no part on this path.
        /// </summary>
        private class SingleOrArrayCallsConverter<T> : JsonConverter
        {
            #region Methods

            public override bool CanConvert(System.Type objectType)
            {
                return (objectType == typeof(List<T>));
            }

            public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
            {
                try
                {
                    JToken token = JToken.Load(reader);
                    if (token != null && token.Type == JTokenType.Array)
                    {
                        List<ReasonCodes> retList = new List<ReasonCodes>();

                        foreach(JToken listItem in token.Children())
                        {
                            ReasonCodes rCList = new ReasonCodes();
                            // Example: {"name":"Sales","codes":[{"value":"Lost"}]} becomes
                            // Category "Sales" with one ReasonCode whose Reason is "Lost". A
                            // missing name, codes or value key makes ToString or the loop throw,
                            // and the catch handles that.
                            rCList.Category = listItem["name"].ToString();

                            JToken codes = listItem["codes"];
                            foreach(JToken codeItem in codes)
                            {
                                rCList.Reasons.Add(new ReasonCode(codeItem["value"].ToString()));
                            }

                            retList.Add(rCList);
                        }

                        return retList;
                    }
                    return null;
                }
                catch (System.Exception ex)
                {
                    // One bad element drops the whole list, not just that item: the error is
                    // logged and the property ends up null.
                    Log.LogExceptionLowLevel("ReasonCodeParser", "Unable to parse reason codes", ex);
                    return null;
                }
            }


            public override bool CanWrite
            {
                get
                {
                    return false;
                }
            }
            /// <summary>
            /// If serializing to JSON is needed
            /// </summary>
            /// <param name="writer"></param>
            /// <param name="value"></param>
            /// <param name="serializer"></param>
            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new System.NotImplementedException();
            }
            #endregion
        }
    }
    /// <summary>
    /// A named category and its reasons. The converter on Reasons applies only when Json.NET
    /// deserializes this class itself.
    /// </summary>
    public class ReasonCodes
    {
        [JsonProperty("name")]
        public string Category { get; set; }
        [JsonProperty("codes")]
        [JsonConverter(typeof(ReasonCodeConverter<ReasonCode>))]
        public List<ReasonCode> Reasons { get; set; } = new List<ReasonCode>();


        private class ReasonCodeConverter<T> : JsonConverter
        {
            #region Methods

            public override bool CanConvert(System.Type objectType)
            {
                return (objectType == typeof(ReasonCode));
            }

            /// <summary>
            /// Converts the token under each array element's "value" key with ToObject; a non-array
            /// token yields an empty list. There is no catch here, so a conversion error reaches
            /// the caller.
            /// </summary>
            public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
            {
                JToken token = JToken.Load(reader);
                List<ReasonCode> returnList = new List<ReasonCode>();

                if (token.Type == JTokenType.Array)
                {
                    foreach(JToken listItem in token.Children())
                    {
                        returnList.Add(listItem["value"].ToObject<ReasonCode>());
                    }
                    return returnList;
                }

                return new List<ReasonCode>();
            }

            public override bool CanWrite
            {
                get { return false; }
            }

            /// <summary>
            /// If serializing to JSON is needed
            /// </summary>
            /// <param name="writer"></param>
            /// <param name="value"></param>
            /// <param name="serializer"></param>
            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new System.NotImplementedException();
            }
            #endregion
        }
    }
    /// <summary>
    /// A selectable reason. The constructor sets Reason and ToString returns it, so anything that
    /// formats the object shows the reason text.
    /// </summary>
    public class ReasonCode : INotifyPropertyChanged
    {
        public string Reason { get; set; }

        private bool isChecked = false;
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        public ReasonCode(string reason)
        {
            Reason = reason;
        }
        public override string ToString()
        {
            return Reason;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
