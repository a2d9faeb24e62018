using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Configuration
{
    public partial class ConfReader
    {
        /// <summary>One value of the central configuration: its section, key and value.</summary>
        public class SectionValue
        {
            public SectionValue(string section, string key, string value)
            {
                Section = section;
                Key = key;
                Value = value;
            }

            public string Section { get; private set; }
            public string Key { get; private set; }
            public string Value { get; private set; }
        }

        /// <summary>
        /// Every value of the configuration that holds the section: those of the section itself and,
        /// with includeSubSections, those of the other sections stored under it.
        /// </summary>
        public SectionValue[] GetSectionValues(string sectionName, bool useprepared, bool includeSubSections)
        {
            int dot = sectionName.IndexOf('.');
            string section = dot < 0 ? sectionName : sectionName.Substring(dot + 1);
            List<SectionValue> values = new List<SectionValue>();
            foreach (KeyValuePair<string, Dictionary<string, string>> kv in GetConfig(ConfigName(sectionName), useprepared))
            {
                if (!includeSubSections && !string.Equals(kv.Key, section, System.StringComparison.OrdinalIgnoreCase))
                    continue;
                foreach (KeyValuePair<string, string> value in kv.Value)
                    values.Add(new SectionValue(kv.Key, value.Key, value.Value));
            }
            return values.ToArray();
        }
    }
}
