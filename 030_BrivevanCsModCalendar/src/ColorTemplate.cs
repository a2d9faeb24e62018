/*
 * One colour rule for calendar items: its type, the text it matches, a description, and back and
 * fore colours. Only the description and the generic-language flag can change after construction,
 * through UpdateDescription or the Description setter.
 */
using System;
using System.Drawing;

using Brivevan.Cs.Lib.Data;


namespace Brivevan.Cs.Mod.Calendar
{
    public class ColorTemplate
    {
        public enum TemplateType
        {
            Category = 0, Label = 1, Subject = 2
        }
        
        internal bool Enabled { get; set; }

        public ColorTemplate(TemplateType type, string match, string description, Color backColor, Color foreColor, bool genericLanguage)
        {
            this.Type = type;
            this.Match = match;
            this.Description = description;
            this.BackColor = backColor;
            this.ForeColor = foreColor;
            this.GenericLanguage = genericLanguage;
        }

        public TemplateType Type
        {
            get;
            private set;
        }

        public string Match
        {
            get;
            private set;
        }

        public string Description
        {
            get;
            set;
        }

        public Color BackColor
        {
            get;
            private set;
        }

        public Color ForeColor
        {
            get;
            private set;
        }

        public bool GenericLanguage
        {
            get;
            private set;
        }

        /// <summary>
        /// Lower-cases the subject and checks that it starts with Match as stored, so a Match
        /// containing capitals never matches; a null subject throws.
        /// </summary>
        public bool MatchSubject(string subject)
        {
            return subject.ToLower().StartsWith(Match);
        }

        public void UpdateDescription(string description, bool genericLanguage)
        {
            this.Description = description;
            this.GenericLanguage = genericLanguage;
        }
    }
}
