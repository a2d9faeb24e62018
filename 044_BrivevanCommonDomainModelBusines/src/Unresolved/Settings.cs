/*
 * Defines a tree of serializable settings objects. Settings is the root and reaches widget layouts
 * through SettingsMeComponent, card templates through SettingsUserDetailsCard, and lists of ring
 * tones and keyboard shortcuts. Every member carries DataMember(EmitDefaultValue = false), so a
 * data contract serializer leaves out any member still at its default of null, and a reader has to
 * treat an absent member as unset. The only logic is in the static factories of SettingsCard and
 * SettingsWidget, which return new, fully filled instances so that all their members are written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Holds no logic: nothing here fills the nested objects or checks that related flags such as
    /// HasHuntGroups and IsHuntGroupsEnabled agree, and any nested member left null is simply
    /// absent from the output.
    /// </summary>
    [DataContract]
    public class Settings
    {
        #region Properties
        /// <summary>
        /// Typed bool?, so the default that gets skipped is null, not false: an explicit false is
        /// still written, and only an unset flag disappears.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? CanMailAsCompany { get; set; }
        /// <summary>
        /// Nullable, so leaving it null omits the profile entirely instead of writing some zero
        /// value.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsProfile? Profile { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? CanSeeAllHungroups { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? HasHuntGroups { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? IsHuntGroupsEnabled { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? CanUseDnd { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? GanttEntries { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Version { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsUserDetailsCard UserDetailsCards { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsMeComponent MeComponent { get; set; }
        /// <summary>
        /// A null list is omitted, while an empty list is written as an empty collection, so a
        /// reader can tell "not set" from "none".
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public List<SettingsRingTone> RingTones { get; set; }
        /// <summary>
        /// Typed as object, so the class fixes no shape for it; what gets written depends on the
        /// runtime value assigned.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public object Links { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public List<SettingsShortCut> Shortcuts { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string AgentDefaultNumber { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string DefaultTargetDevice { get; set; }
        #endregion
    }

    /// <summary>
    /// A card is a list of template lines plus a visibility flag; the factories below supply preset
    /// line sets and take only the flag from the caller.
    /// </summary>
    [DataContract]
    public class SettingsCard
    {
        #region Properties
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public List<string> Tpl { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? Display { get; set; }
        #endregion

        #region Method
        public static SettingsCard CreatePersonalCard(bool display)
        {
            // Every call builds a new list, so a caller can edit the returned Tpl without touching
            // cards made by other calls.
            return new SettingsCard()
            {
                Tpl = new List<string>(new string[] { "@name@", "@shortNumber@", "@mobile@" }),
                Display = display
            };
        }
        public static SettingsCard CreateWorkCard(bool display)
        {
            return new SettingsCard()
            {
                Tpl = new List<string>(new string[] { "@title@", "@department@ - @company@", "@office@, @country@" }),
                Display = display
            };
        }
        public static SettingsCard CreateContactCard(bool display)
        {
            return new SettingsCard()
            {
                Tpl = new List<string>(new string[] { "@email@", "@office@", "@lyncNumber@" }),
                Display = display
            };
        }
        public static SettingsCard CreateNotesCard(bool display)
        {
            // Notes and keyword cards get an empty but non-null Tpl, so their template is written
            // as an empty collection rather than left out.
            return new SettingsCard()
            {
                Tpl = new List<string>(),
                Display = display
            };
        }
        public static SettingsCard CreateKeywordCard(bool display)
        {
            return new SettingsCard()
            {
                Tpl = new List<string>(),
                Display = display
            };
        }
        public static SettingsCard CreateFavoriteCard(bool display)
        {
            return new SettingsCard()
            {
                Tpl = new List<string>(new string[] { "@alias@", "@city@ - @postalCode@", "@stateProvince@" }),
                Display = display
            };
        }
        #endregion
    }

    /// <summary>
    /// One SettingsWidget per widget slot. A slot left null is dropped from the output, whereas
    /// SettingsWidget.CreateEmptyWidget gives a slot with all four members filled.
    /// </summary>
    [DataContract]
    public class SettingsMeComponent
    {
        #region Properties
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsWidget ActivityWidget { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsWidget AgentsWidget { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsWidget AgentStateWidget { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsWidget AppointmentWidget { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsWidget ForwardWidget { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsWidget NoteWidget { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsWidget OpenlineWidget { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsWidget PresenceWidget { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsWidget QueuesWidget { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsWidget DeviceWidget { get; set; }
        #endregion
    }

    [DataContract]
    public class SettingsRingTone
    {
        #region Properties
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Name { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string FileName { get; set; }
        /// <summary>
        /// Nullable, with no range enforced here; null omits it.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public double? VolumeFactor { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Group { get; set; }
        #endregion
    }

    /// <summary>
    /// One key binding. The key is stored both as a numeric KeyCode and as a string KeyVal, and
    /// nothing here checks that they match; each modifier is bool?, so an unset modifier is omitted
    /// while false is written.
    /// </summary>
    [DataContract]
    public class SettingsShortCut
    {
        #region Properties
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsShortCutAction? Action { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public int? KeyCode { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string KeyVal { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? CtrlKey { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? AltKey { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? ShiftKey { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsShortCutType? Type { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public int? Context { get; set; }
        #endregion
    }

    /// <summary>
    /// One SettingsCard per card kind, matching the six SettingsCard factories. Nothing here calls
    /// them, so a new instance has all six cards null until the caller sets them.
    /// </summary>
    [DataContract]
    public class SettingsUserDetailsCard
    {
        #region Properties
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsCard PersonalCard { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsCard WorkCard { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsCard ContactCard { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsCard NotesCard { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsCard KeywordCard { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public SettingsCard FavoriteCard { get; set; }
        #endregion
    }

    [DataContract]
    public class SettingsWidget
    {
        #region Properties
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Pinned { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Width { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? Display { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? Available { get; set; }
        #endregion

        #region Method
        /// <summary>
        /// Replaces each null argument with a fallback: pinned "none", width "auto", display and
        /// available true. A non-null argument passes through unchanged, false included, because ??
        /// replaces only null. Example: CreateWidget("left", null, false, null) gives Pinned
        /// "left", Width "auto", Display false, Available true.
        /// </summary>
        public static SettingsWidget CreateWidget(string pinned, string width, bool? display, bool? available)
        {
            return new SettingsWidget()
            {
                Pinned = pinned ?? "none",
                Width = width ?? "auto",
                Display = display ?? true,
                Available = available ?? true
            };
        }

        /// <summary>
        /// Passes four nulls, so the result is Pinned "none", Width "auto", Display true, Available
        /// true.
        /// </summary>
        public static SettingsWidget CreateEmptyWidget()
        {
            return CreateWidget(null, null, null, null);
        }
        #endregion
    }
}
