/*
 * Reads the colour templates only once, in the constructor, and keeps the order of the
 * configuration sections. Match returns the first template that fits, so earlier sections take
 * precedence. The disabled set is kept apart and Match does not consult it; IsEnabled answers that
 * question for callers. If reading throws part way through, the templates already read are kept
 * and the error is logged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Calendar;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    /// <summary>
    /// The colour legends of the calendar: one ColorTemplate per "appointmentCategory" section of
    /// the central configuration whose Language is empty or the current language. A template is
    /// shown until it is disabled.
    /// </summary>
    public class CalendarItemColorProvider : Brivevan.Cs.Mod.Calendar.CalendarDetails.CalendarDetails.IColors
    {
        private const string logId = "CalendarItemColorProvider";
        private readonly List<ColorTemplate> templates = new List<ColorTemplate>();
        /// <summary>
        /// A HashSet, so enabling or disabling the same template twice has no further effect.
        /// </summary>
        private readonly HashSet<ColorTemplate> disabled = new HashSet<ColorTemplate>();

        public CalendarItemColorProvider(ConfReader reader, string currentLanguage)
        {
            try
            {
                foreach (ConfSection<AppointmentCategory> section in reader.GetAppointmentCategoryConfig())
                {
                    string language = section[AppointmentCategory.Language];
                    bool generic = string.IsNullOrEmpty(language);
                    // Languages are compared ignoring case. Sections with no language apply to
                    // every language and are flagged as generic.
                    if (!generic && !string.Equals(language, currentLanguage, StringComparison.OrdinalIgnoreCase))
                        continue;
                    // A section without a Type entry is treated as a Category template.
                    ColorTemplate.TemplateType type = section.AsEnum<ColorTemplate.TemplateType>().Read(AppointmentCategory.Type, ColorTemplate.TemplateType.Category);
                    string match = section[AppointmentCategory.Identifier] ?? "";
                    // Subject identifiers are stored in lower case.
                    if (type == ColorTemplate.TemplateType.Subject)
                        match = match.ToLower();
                    // The description falls back to the identifier. Missing colours default to
                    // LightSteelBlue for the background, the same as NoMatchBackColor, and black
                    // for the text.
                    templates.Add(new ColorTemplate(type, match, section[AppointmentCategory.Description] ?? match,
                        ParseColor(section[AppointmentCategory.ColorBackground], Color.LightSteelBlue),
                        ParseColor(section[AppointmentCategory.ColorText], Color.Black), generic));
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "Reading the appointment categories failed", ex);
            }
        }

        /// <summary>Colour of an appointment that no template matches.</summary>
        public Color NoMatchBackColor { get { return Color.LightSteelBlue; } }

        public IEnumerable<ColorTemplate> Templates { get { return templates; } }

        public void EnableTemplate(ColorTemplate template)
        {
            disabled.Remove(template);
        }

        public void DisableTemplate(ColorTemplate template)
        {
            disabled.Add(template);
        }

        public bool IsEnabled(ColorTemplate template)
        {
            return !disabled.Contains(template);
        }

        /// <summary>The first template that matches the item's label, category or subject; null for none.</summary>
        public ColorTemplate Match(CalendarItem item)
        {
            foreach (ColorTemplate t in templates)
            {
                switch (t.Type)
                {
                    case ColorTemplate.TemplateType.Label:
                        // Label templates compare the identifier with the label id as text; for
                        // example, identifier "3" matches LabelId 3.
                        if (t.Match == item.LabelId.ToString()) return t;
                        break;
                    case ColorTemplate.TemplateType.Category:
                        // Matches when any of the item's categories equals the identifier,
                        // ignoring case.
                        if (item.Categories != null && Array.Exists(item.Categories, c => string.Equals(c, t.Match, StringComparison.OrdinalIgnoreCase))) return t;
                        break;
                    case ColorTemplate.TemplateType.Subject:
                        if (item.Subject != null && t.MatchSubject(item.Subject)) return t;
                        break;
                }
            }
            return null;
        }

        /// <summary>"#RRGGBB", a colour name or "r,g,b".</summary>
        private static Color ParseColor(string s, Color defaultColor)
        {
            if (string.IsNullOrEmpty(s))
                return defaultColor;
            try
            {
                // Exactly three comma-separated parts are read as RGB: "255,128,0" gives
                // FromArgb(255,128,0). Anything else, such as "#FF8000" or "Orange", goes to
                // FromHtml.
                string[] rgb = s.Split(',');
                if (rgb.Length == 3)
                    return Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
                return ColorTranslator.FromHtml(s);
            }
            catch (Exception)
            {
                // Any parse failure, including RGB values outside 0–255, gives the default colour.
                return defaultColor;
            }
        }
    }
}
