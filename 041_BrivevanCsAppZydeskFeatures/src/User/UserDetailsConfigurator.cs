/*
 * A settings panel where the user picks which user-detail fields appear in each of the personal,
 * work, contact, system and favorites lists, and in what order. It also sets which categories are
 * active, several display flags, a keyword separator and the largest side of the profile picture.
 * The constructor builds one shared SettingsObject per DetailTypes value and the default member
 * lists, but it puts nothing into the list boxes. Deserialize fills the boxes: saved entries come
 * first, checked and in saved order, then the remaining defaults, unchecked. Serialize writes the
 * checked entries and flags back out in the same text format, so Deserialize has to run before the
 * boxes show any entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
	public class UserDetailsConfigurator : UserControl
	{
		/// <summary>
		/// One SettingsObject per DetailTypes value, labelled through LanguageConfig. Every list
		/// box and token list holds these same instances, and the Items.Contains checks in
		/// Deserialize compare against them.
		/// </summary>
		private Dictionary<DetailTypes, SettingsObject> itemMap;

		/// <summary>
		/// Maps each enum name, as produced by ToString, back to its DetailTypes value. It is built
		/// from itemMap's keys, so Deserialize resolves only names of types that have an entry
		/// there and silently drops any other name.
		/// </summary>
		private Dictionary<string, DetailTypes> typeMap;

		/// <summary>
		/// Label for the custom entry. When the caller passes null or empty, the constructor
		/// replaces it with the localized "Custom" text.
		/// </summary>
		private string customColumnText;

		/// <summary>
		/// Default members of the personal list box. Deserialize appends any of them that were not
		/// restored from saved data, unchecked, in this order.
		/// </summary>
		private List<SettingsObject> personalTokens;

		private List<SettingsObject> workTokens;

		private List<SettingsObject> contactTokens;

		/// <summary>
		/// Default candidates for the favorites box. They combine all four other lists plus several
		/// extra entries, so some entries appear twice; Deserialize's Contains check adds each one
		/// only once.
		/// </summary>
		private List<SettingsObject> favoriteTokens;

		/// <summary>
		/// The categories offered in the categories box. The favorites category is not among them;
		/// it is exposed separately through FavoritesCategory.
		/// </summary>
		private List<SettingsObject> categoryTokens;

		private List<SettingsObject> systemTokens;

		/// <summary>
		/// Mirrors sortkeywordsCheckBox through its CheckedChanged handler, so SortKeywords reads
		/// this field and not the control.
		/// </summary>
		private bool sortkeywordsvalue = false;

		/// <summary>
		/// Starts at 50 to match the designer value of profilePictureSizeUpDown. After that it
		/// changes only through the ValueChanged handler.
		/// </summary>
		private int profilePictureLargestSide = 50;

		/// <summary>
		/// Copied from keywordseperatorTextBox on TextChanged. It stays empty until Deserialize
		/// sets the box to ", ", and Serialize skips the separator section while it is empty.
		/// </summary>
		private string keywordseparatorvalue = string.Empty;

		private string keywordsadseparatorvalue = string.Empty;

		/// <summary>
		/// Designer container. It stays null here and is disposed only if something assigns it.
		/// </summary>
		private IContainer components = null;

		private Label personalLabel;

		private Label contactLabel;

		private Label workLabel;

		private Label favoritesLabel;

		private CheckedListBox personalListBox;

		private CheckedListBox contactListBox;

		private CheckedListBox favoritesListBox;

		private CheckedListBox workListBox;

		private CheckBox showEmptyCheckBox;

		private CheckBox showSearchAlwaysCheckBox;

		private CheckedListBox categoriesListBox;

		private Label categoriesLabel;

		private GroupBox categoriesGroupBox;

		private Button favoritesDownButton;

		private Button favoritesUpButton;

		private Button workDownButton;

		private Button workUpButton;

		private Button contactDownButton;

		private Button contactUpButton;

		private Button personalDownButton;

		private Button personalUpButton;

		private Button categoriesDownButton;

		private Button categoriesUpButton;

		private Button systemDownButton;

		private Button systemUpButton;

		private Label systemLabel;

		private CheckedListBox systemListBox;

		private CheckBox showInToolTipCheckBox;

		private CheckBox searchDepartmentOfficeCheckBox;

		private CheckBox sortkeywordsCheckBox;

		private TextBox keywordseperatorTextBox;

		private Label keywordseperatorLabel;

		private Label keywordseperatordescLabel;

		private NumericUpDown profilePictureSizeUpDown;

		private Label profilePictureLabel;

		private Label pixelLabel;

		/// <summary>
		/// Live checked-item collection of the categories box, ordered as the box is. Because the
		/// order follows the box, moving items up or down changes what Serialize writes.
		/// </summary>
		public CheckedListBox.CheckedItemCollection ActiveCategories
		{
			get
			{
				return categoriesListBox.CheckedItems;
			}
		}

		/// <summary>
		/// Every entry of the categories box, checked or not, in display order.
		/// </summary>
		public CheckedListBox.ObjectCollection AllCategories
		{
			get
			{
				return categoriesListBox.Items;
			}
		}

		/// <summary>
		/// Throws KeyNotFoundException if itemMap lacks the key. The constructor always adds
		/// category_favorites, so this cannot happen after construction.
		/// </summary>
		public SettingsObject FavoritesCategory
		{
			get
			{
				return itemMap[DetailTypes.category_favorites];
			}
		}

		/// <summary>
		/// Like the other Active* properties, this returns the box's live CheckedItems, so it
		/// reflects later check or order changes without being called again.
		/// </summary>
		public CheckedListBox.CheckedItemCollection ActivePersonal
		{
			get
			{
				return personalListBox.CheckedItems;
			}
		}

		public CheckedListBox.CheckedItemCollection ActiveWork
		{
			get
			{
				return workListBox.CheckedItems;
			}
		}

		public CheckedListBox.CheckedItemCollection ActiveContact
		{
			get
			{
				return contactListBox.CheckedItems;
			}
		}

		public CheckedListBox.CheckedItemCollection ActiveFavorites
		{
			get
			{
				return favoritesListBox.CheckedItems;
			}
		}

		public CheckedListBox.CheckedItemCollection ActiveSystem
		{
			get
			{
				return systemListBox.CheckedItems;
			}
		}

		public bool ShowEmpty
		{
			get
			{
				return showEmptyCheckBox.Checked;
			}
		}

		public bool ShowSearchAlways
		{
			get
			{
				return showSearchAlwaysCheckBox.Checked;
			}
		}

		public bool ShowInToolTip
		{
			get
			{
				return showInToolTipCheckBox.Checked;
			}
		}

		public bool SearchDepartmentOffice
		{
			get
			{
				return searchDepartmentOfficeCheckBox.Checked;
			}
		}

		/// <summary>
		/// Reads the mirrored field, which the CheckedChanged handler keeps equal to the checkbox.
		/// </summary>
		public bool SortKeywords
		{
			get
			{
				return sortkeywordsvalue;
			}
		}

		/// <summary>
		/// Value of the up/down control as an int, kept current by its ValueChanged handler. The
		/// designer limits it to 20 through 500.
		/// </summary>
		public int ProfilePictureLargestSide
		{
			get
			{
				return profilePictureLargestSide;
			}
		}

		/// <summary>
		/// The raw separator text, unescaped. Serialize escapes it only in its output.
		/// </summary>
		public string KeywordSeparator
		{
			get
			{
				return keywordseparatorvalue;
			}
		}

		public string KeywordsAdSeparator
		{
			get {
				return keywordsadseparatorvalue;
			}
		}

		/// <summary>
		/// The order of these steps matters. The controls must exist before handlers attach and
		/// before Localize sets their text. customColumnText must be settled before BuildItemMap
		/// uses it for the custom entry, and BuildLists reads entries from itemMap.
		/// </summary>
		public UserDetailsConfigurator(LanguageConfig langconf, bool showManagedBy, string customColumnText)
		{
			InitializeComponent();
			// Attached here and not in InitializeComponent. The first value they mirror is
			// therefore the one Deserialize sets.
			sortkeywordsCheckBox.CheckedChanged += new EventHandler(sortkeywordsCheckBox_CheckedChanged);
			keywordseperatorTextBox.TextChanged += new EventHandler(keywordseperatorTextBox_TextChanged);
			this.customColumnText = customColumnText;
			if (string.IsNullOrEmpty(this.customColumnText)) {
				this.customColumnText = langconf.EntryString(LanguageIdentifiers.user_details_custom, "Custom");
			}
			BuildItemMap(langconf);
			BuildLists(showManagedBy);
			Localize(langconf);
		}

		/// <summary>
		/// Sets every visible caption from the language table. It then moves the keyword-settings
		/// column to the right if translated checkbox text has grown into it. AutoSize checkboxes
		/// resize to their new text, so their widths are read only after the captions are set.
		/// </summary>
		protected void Localize(LanguageConfig langconf)
		{
			categoriesLabel.Text = langconf.EntryString(LanguageIdentifiers.user_details_categories);
			categoriesGroupBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_categories);
			personalLabel.Text = langconf.EntryString(LanguageIdentifiers.user_details_category_personal);
			workLabel.Text = langconf.EntryString(LanguageIdentifiers.user_details_category_work);
			contactLabel.Text = langconf.EntryString(LanguageIdentifiers.user_details_category_contact);
			favoritesLabel.Text = langconf.EntryString(LanguageIdentifiers.user_details_category_favorites);
			systemLabel.Text = langconf.EntryString(LanguageIdentifiers.user_details_category_system);
			showEmptyCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_show_empty_fields);
			showSearchAlwaysCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_show_search_category_when_not_searching);
			showInToolTipCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_show_favorites_in_tooltip);
			searchDepartmentOfficeCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_search_for_department_includes_office);
			sortkeywordsCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_sort_keywords, "Sort keywords");
			keywordseperatorLabel.Text = langconf.EntryString(LanguageIdentifiers.user_details_keywordsseperator, "Keyword seperator");
			keywordseperatordescLabel.Text = langconf.EntryString(LanguageIdentifiers.user_details_keywordsseperator_desc, "(comma as default)");
			profilePictureLabel.Text = langconf.EntryString(LanguageIdentifiers.user_details_profile_picture_largest_side);
			// Right edges of the three left-hand checkboxes that share rows with the keyword
			// column. With the designer sizes these are 9+141=150, 9+202=211 and 9+111=120.
			int toolTipCheckBoxRight = showInToolTipCheckBox.Location.X + showInToolTipCheckBox.Width;
			int departmentCheckBoxRight = searchDepartmentOfficeCheckBox.Location.X + searchDepartmentOfficeCheckBox.Width;
			int showEmptyCheckBoxRight = showEmptyCheckBox.Location.X + showEmptyCheckBox.Width;
			// Minimum horizontal clearance, in pixels, kept between the checkboxes and the keyword
			// column.
			int gap = 5;
			// Moves the column if any checkbox's right edge plus the gap reaches the separator
			// label's X. With the designer values, 150, 211 and 120 plus 5 all stay below 361, so
			// nothing moves.
			if (!(toolTipCheckBoxRight + gap < keywordseperatorLabel.Location.X) || !(departmentCheckBoxRight + gap < keywordseperatorLabel.Location.X) || !(showEmptyCheckBoxRight + gap < keywordseperatorLabel.Location.X)) {
				// Takes the largest of the three right edges. If a translation widens the
				// department checkbox to 400, its edge is 409; the maximum of 150, 409 and 120 is
				// 409, and adding the gap gives X 414.
				int keywordColumnX = (toolTipCheckBoxRight <= departmentCheckBoxRight) ? departmentCheckBoxRight : toolTipCheckBoxRight;
				keywordColumnX = ((keywordColumnX <= showEmptyCheckBoxRight) ? showEmptyCheckBoxRight : keywordColumnX);
				keywordColumnX += gap;
				// Only X changes. Each control keeps its Y, so the column keeps its vertical
				// layout.
				sortkeywordsCheckBox.Location = new System.Drawing.Point(keywordColumnX, sortkeywordsCheckBox.Location.Y);
				keywordseperatorLabel.Location = new System.Drawing.Point(keywordColumnX, keywordseperatorLabel.Location.Y);
				keywordseperatorTextBox.Location = new System.Drawing.Point(keywordColumnX, keywordseperatorTextBox.Location.Y);
				// Keeps the description to the right of the text box. With the example X of 414 it
				// lands at 414+48+5=467.
				keywordseperatordescLabel.Location = new System.Drawing.Point(keywordColumnX + keywordseperatorTextBox.Width + gap, keywordseperatordescLabel.Location.Y);
			}
		}

		/// <summary>
		/// Dictionary.Add throws on a repeated key, so each DetailTypes value may be added only
		/// once. groups and category_groups use the same label text but remain separate entries.
		/// </summary>
		protected void BuildItemMap(LanguageConfig langconf)
		{
			itemMap = new Dictionary<DetailTypes, SettingsObject>();
			itemMap.Add(DetailTypes.faxPhonenumber, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_contacti_faxphonenumber), DetailTypes.faxPhonenumber));
			itemMap.Add(DetailTypes.homePhonenumber, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_contacti_homephonenumber), DetailTypes.homePhonenumber));
			itemMap.Add(DetailTypes.mobilPhonenumber, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_contacti_mobilephonenumber), DetailTypes.mobilPhonenumber));
			itemMap.Add(DetailTypes.office, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_contacti_office), DetailTypes.office));
			itemMap.Add(DetailTypes.officePhonenumber, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_contacti_officephonenumber), DetailTypes.officePhonenumber));
			itemMap.Add(DetailTypes.pagerPhonenumber, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_contacti_pagerphonenumber), DetailTypes.pagerPhonenumber));
			itemMap.Add(DetailTypes.smtpAddress, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_contacti_smtpaddress), DetailTypes.smtpAddress));
			itemMap.Add(DetailTypes.city, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_contactii_city), DetailTypes.city));
			itemMap.Add(DetailTypes.country, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_contactii_country), DetailTypes.country));
			itemMap.Add(DetailTypes.department, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_contactii_department), DetailTypes.department));
			itemMap.Add(DetailTypes.managedBy, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_gantt_column_managedby), DetailTypes.managedBy));
			itemMap.Add(DetailTypes.postalcode, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_contactii_postalcode), DetailTypes.postalcode));
			itemMap.Add(DetailTypes.stateProvince, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_contactii_stateprovince), DetailTypes.stateProvince));
			itemMap.Add(DetailTypes.streetaddress, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_contactii_streetaddress), DetailTypes.streetaddress));
			itemMap.Add(DetailTypes.alias, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_directory_alias), DetailTypes.alias));
			itemMap.Add(DetailTypes.dn, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_directory_dn), DetailTypes.dn));
			itemMap.Add(DetailTypes.company, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_company), DetailTypes.company));
			itemMap.Add(DetailTypes.initials, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_initials), DetailTypes.initials));
			itemMap.Add(DetailTypes.name, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_name), DetailTypes.name));
			itemMap.Add(DetailTypes.surname, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_surname), DetailTypes.surname));
			itemMap.Add(DetailTypes.title, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_title), DetailTypes.title));
			itemMap.Add(DetailTypes.ntAccount, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_directory_ntaccount), DetailTypes.ntAccount));
			itemMap.Add(DetailTypes.ntDomain, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_directory_ntdomain), DetailTypes.ntDomain));
			itemMap.Add(DetailTypes.alternativeContact, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_alternative_contact), DetailTypes.alternativeContact));
			itemMap.Add(DetailTypes.keywords, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_keywords), DetailTypes.keywords));
			itemMap.Add(DetailTypes.keywordsAD, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_keywords_ad), DetailTypes.keywordsAD));
			itemMap.Add(DetailTypes.note, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_note), DetailTypes.note));
			itemMap.Add(DetailTypes.location, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_location), DetailTypes.location));
			itemMap.Add(DetailTypes.category_contact, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_category_contact), DetailTypes.category_contact));
			itemMap.Add(DetailTypes.category_groups, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_category_groups), DetailTypes.category_groups));
			itemMap.Add(DetailTypes.category_personal, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_category_personal), DetailTypes.category_personal));
			itemMap.Add(DetailTypes.category_search, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_category_search), DetailTypes.category_search));
			itemMap.Add(DetailTypes.category_system, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_category_system), DetailTypes.category_system));
			itemMap.Add(DetailTypes.category_work, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_category_work), DetailTypes.category_work));
			itemMap.Add(DetailTypes.category_favorites, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_category_favorites), DetailTypes.category_favorites));
			itemMap.Add(DetailTypes.category_extras, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_category_extras), DetailTypes.category_extras));
			itemMap.Add(DetailTypes.groups, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_category_groups), DetailTypes.groups));
			itemMap.Add(DetailTypes.organization, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_organization, "Organization"), DetailTypes.organization));
			itemMap.Add(DetailTypes.shortphonenumber, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_shortphonemumber, "Short phone number"), DetailTypes.shortphonenumber));
			itemMap.Add(DetailTypes.lyncnumber, new SettingsObject(langconf.EntryString(LanguageIdentifiers.user_details_lyncnumber, "Lync number"), DetailTypes.lyncnumber));
			// Uses the label chosen in the constructor, not a language-table lookup.
			itemMap.Add(DetailTypes.custom, new SettingsObject(customColumnText, DetailTypes.custom));
			// Serialize writes each item's Type with ToString. Keying on the same enum names lets
			// Deserialize turn a saved name back into the shared instance.
			typeMap = new Dictionary<string, DetailTypes>();
			foreach (DetailTypes key in itemMap.Keys) {
				typeMap.Add(key.ToString(), key);
			}
		}

		/// <summary>
		/// Builds the default lists from the shared itemMap instances. itemMap must therefore be
		/// built first, or every indexer here throws KeyNotFoundException.
		/// </summary>
		protected void BuildLists(bool showManagedBy)
		{
			personalTokens = new List<SettingsObject>();
			personalTokens.Add(itemMap[DetailTypes.name]);
			personalTokens.Add(itemMap[DetailTypes.surname]);
			personalTokens.Add(itemMap[DetailTypes.streetaddress]);
			personalTokens.Add(itemMap[DetailTypes.postalcode]);
			personalTokens.Add(itemMap[DetailTypes.city]);
			personalTokens.Add(itemMap[DetailTypes.stateProvince]);
			personalTokens.Add(itemMap[DetailTypes.country]);
			personalTokens.Add(itemMap[DetailTypes.initials]);
			personalTokens.Add(itemMap[DetailTypes.alias]);
			workTokens = new List<SettingsObject>();
			workTokens.Add(itemMap[DetailTypes.title]);
			workTokens.Add(itemMap[DetailTypes.department]);
			workTokens.Add(itemMap[DetailTypes.office]);
			workTokens.Add(itemMap[DetailTypes.company]);
			workTokens.Add(itemMap[DetailTypes.organization]);
			workTokens.Add(itemMap[DetailTypes.keywords]);
			workTokens.Add(itemMap[DetailTypes.keywordsAD]);
			workTokens.Add(itemMap[DetailTypes.note]);
			workTokens.Add(itemMap[DetailTypes.groups]);
			// managedBy is offered by default only when the caller asks for it. typeMap always
			// contains it, so a saved managedBy entry is still restored when this flag is false.
			if (showManagedBy) {
				workTokens.Add(itemMap[DetailTypes.managedBy]);
			}
			// The custom entry is always the last default in the work list.
			workTokens.Add(itemMap[DetailTypes.custom]);
			contactTokens = new List<SettingsObject>();
			contactTokens.Add(itemMap[DetailTypes.smtpAddress]);
			contactTokens.Add(itemMap[DetailTypes.officePhonenumber]);
			contactTokens.Add(itemMap[DetailTypes.mobilPhonenumber]);
			contactTokens.Add(itemMap[DetailTypes.homePhonenumber]);
			contactTokens.Add(itemMap[DetailTypes.pagerPhonenumber]);
			contactTokens.Add(itemMap[DetailTypes.faxPhonenumber]);
			contactTokens.Add(itemMap[DetailTypes.alternativeContact]);
			contactTokens.Add(itemMap[DetailTypes.location]);
			contactTokens.Add(itemMap[DetailTypes.lyncnumber]);
			contactTokens.Add(itemMap[DetailTypes.shortphonenumber]);
			systemTokens = new List<SettingsObject>();
			systemTokens.Add(itemMap[DetailTypes.dn]);
			systemTokens.Add(itemMap[DetailTypes.ntAccount]);
			systemTokens.Add(itemMap[DetailTypes.ntDomain]);
			// Gathers every field entry into the favorites candidates. keywords, keywordsAD, note,
			// groups and organization are already in workTokens, so this list holds them twice.
			favoriteTokens = new List<SettingsObject>();
			favoriteTokens.AddRange(personalTokens);
			favoriteTokens.AddRange(workTokens);
			favoriteTokens.AddRange(contactTokens);
			favoriteTokens.AddRange(systemTokens);
			favoriteTokens.Add(itemMap[DetailTypes.keywords]);
			favoriteTokens.Add(itemMap[DetailTypes.keywordsAD]);
			favoriteTokens.Add(itemMap[DetailTypes.note]);
			favoriteTokens.Add(itemMap[DetailTypes.groups]);
			favoriteTokens.Add(itemMap[DetailTypes.organization]);
			categoryTokens = new List<SettingsObject>();
			categoryTokens.Add(itemMap[DetailTypes.category_personal]);
			categoryTokens.Add(itemMap[DetailTypes.category_contact]);
			categoryTokens.Add(itemMap[DetailTypes.category_work]);
			categoryTokens.Add(itemMap[DetailTypes.category_groups]);
			categoryTokens.Add(itemMap[DetailTypes.category_system]);
			categoryTokens.Add(itemMap[DetailTypes.category_search]);
			categoryTokens.Add(itemMap[DetailTypes.category_extras]);
		}

		/// <summary>
		/// Writes the Type names of the checked items, separated by ';', in the box's order. For
		/// example, name and surname give "name;surname". An empty collection writes nothing, but
		/// every caller checks Count first.
		/// </summary>
		private void AppendList(CheckedListBox.CheckedItemCollection collection, StringBuilder sb)
		{
			bool isFirst = true;
			foreach (object item in collection)
			{
				SettingsObject settingsObject = (SettingsObject)item;
				if (!isFirst) {
					sb.Append(";");
				}
				sb.Append(settingsObject.Type.ToString());
				isFirst = false;
			}
		}

		/// <summary>
		/// Builds a comma-separated list of Name{a;b} sections and bare flag words. The order is
		/// categories, the five field lists, the separator, the flags, and finally ImageMaxSize,
		/// which is always written, so the result is never empty. For example, checked name and
		/// surname with ShowEmpty set and size 50 give
		/// "Personal{name;surname},ShowEmpty,ImageMaxSize{50}".
		/// </summary>
		public string Serialize()
		{
			StringBuilder stringBuilder = new StringBuilder();
			bool isFirst = true;
			if (ActiveCategories.Count > 0) {
				stringBuilder.Append("Categories{");
				AppendList(ActiveCategories, stringBuilder);
				stringBuilder.Append("}");
				isFirst = false;
			}
			if (ActivePersonal.Count > 0) {
				if (!isFirst) {
					stringBuilder.Append(",");
				}
				stringBuilder.Append("Personal{");
				AppendList(ActivePersonal, stringBuilder);
				stringBuilder.Append("}");
				isFirst = false;
			}
			if (ActiveWork.Count > 0) {
				if (!isFirst) {
					stringBuilder.Append(",");
				}
				stringBuilder.Append("Work{");
				AppendList(ActiveWork, stringBuilder);
				stringBuilder.Append("}");
				isFirst = false;
			}
			if (ActiveContact.Count > 0) {
				if (!isFirst) {
					stringBuilder.Append(",");
				}
				stringBuilder.Append("Contact{");
				AppendList(ActiveContact, stringBuilder);
				stringBuilder.Append("}");
				isFirst = false;
			}
			if (ActiveSystem.Count > 0) {
				if (!isFirst) {
					stringBuilder.Append(",");
				}
				stringBuilder.Append("System{");
				AppendList(ActiveSystem, stringBuilder);
				stringBuilder.Append("}");
				isFirst = false;
			}
			if (ActiveFavorites.Count > 0) {
				if (!isFirst) {
					stringBuilder.Append(",");
				}
				stringBuilder.Append("Favorites{");
				AppendList(ActiveFavorites, stringBuilder);
				stringBuilder.Append("}");
				isFirst = false;
			}
			// The section name must match the exact spelling Deserialize checks for,
			// "KeywordSeperator".
			if (KeywordSeparator.Length > 0) {
				if (!isFirst) {
					stringBuilder.Append(",");
				}
				stringBuilder.Append("KeywordSeperator{");
				// Escapes the characters Deserialize uses as delimiters, so the separator survives
				// the split on ',' and the brace search. For example, ", " is written as
				// "::COMMA:: ".
				stringBuilder.Append(KeywordSeparator.Replace(",", "::COMMA::").Replace("{", "::STARTCURLY::").Replace("}", "::ENDCURLY::"));
				stringBuilder.Append("}");
				isFirst = false;
			}
			if (ShowEmpty) {
				if (!isFirst) {
					stringBuilder.Append(",");
				}
				stringBuilder.Append("ShowEmpty");
				isFirst = false;
			}
			if (showSearchAlwaysCheckBox.Checked) {
				if (!isFirst) {
					stringBuilder.Append(",");
				}
				stringBuilder.Append("ShowSearchAlways");
				isFirst = false;
			}
			if (showInToolTipCheckBox.Checked) {
				if (!isFirst) {
					stringBuilder.Append(",");
				}
				stringBuilder.Append("ShowInToolTip");
				isFirst = false;
			}
			if (searchDepartmentOfficeCheckBox.Checked) {
				if (!isFirst) {
					stringBuilder.Append(",");
				}
				stringBuilder.Append("SearchDepartmentOffice");
				isFirst = false;
			}
			if (SortKeywords) {
				if (!isFirst) {
					stringBuilder.Append(",");
				}
				stringBuilder.Append("SortKeywords");
				isFirst = false;
			}
			// Runs unconditionally because ImageMaxSize always follows. The comma is needed only
			// when something was written before it.
			if (!isFirst) {
				stringBuilder.Append(",");
			}
			stringBuilder.Append("ImageMaxSize{");
			// The decimal value is appended as text. Deserialize reads it back with int.Parse.
			stringBuilder.Append(profilePictureSizeUpDown.Value);
			stringBuilder.Append("}");
			isFirst = false;
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Rebuilds all six boxes from data. Null or empty data leaves every box holding only its
		/// defaults, unchecked, with the separator reset to ", ".
		/// </summary>
		public void Deserialize(string data)
		{
			personalListBox.Items.Clear();
			workListBox.Items.Clear();
			contactListBox.Items.Clear();
			systemListBox.Items.Clear();
			favoritesListBox.Items.Clear();
			categoriesListBox.Items.Clear();
			// Resets the separator before parsing. The TextChanged handler copies it into
			// keywordseparatorvalue, and a saved KeywordSeperator section overwrites it below.
			keywordseperatorTextBox.Text = ", ";
			List<string> categoryNames = new List<string>();
			List<string> personalNames = new List<string>();
			List<string> workNames = new List<string>();
			List<string> contactNames = new List<string>();
			List<string> systemNames = new List<string>();
			List<string> favoriteNames = new List<string>();
			if (!string.IsNullOrEmpty(data)) {
				// The top-level split works only because Serialize escaped every comma inside the
				// separator value. Commas are the sole section delimiter.
				string[] sections = data.Split(new char[1]{
					','
				});
				for (int i = 0; i < sections.Length; i++) {
					int startIndex = 0;
					int openBraceIndex = sections[i].IndexOf('{', startIndex);
					// A section without '{' is a bare flag word. Flags are only ever set to true
					// here, and an unrecognised word is ignored.
					if (openBraceIndex < 0) {
						string value = sections[i];
						if (value == "ShowEmpty") {
							showEmptyCheckBox.Checked = true;
						} else if (value == "ShowSearchAlways") {
							showSearchAlwaysCheckBox.Checked = true;
						} else if (value == "ShowInToolTip") {
							showInToolTipCheckBox.Checked = true;
						} else if (value == "SearchDepartmentOffice") {
							searchDepartmentOfficeCheckBox.Checked = true;
						} else if (value == "SortKeywords") {
							sortkeywordsCheckBox.Checked = true;
						}
					} else {
						string sectionName = sections[i].Substring(startIndex, openBraceIndex - startIndex);
						startIndex = openBraceIndex + 1;
						int closeBraceIndex = sections[i].IndexOf('}', startIndex);
						// A section with no closing brace ends parsing of the whole string.
						// Sections after it are not read, and entries gathered so far are still
						// applied.
						if (closeBraceIndex < 0) {
							break;
						}
						// The text between the braces. It is a ';'-separated list of enum names,
						// the escaped separator, or the picture size, depending on sectionName.
						string sectionBody = sections[i].Substring(startIndex, closeBraceIndex - startIndex);
						// Dispatches on the section name through nested negated comparisons. A
						// name matching none of the branches is ignored.
						if (!(sectionName == "Categories")) {
							if (!(sectionName == "Personal")) {
								if (!(sectionName == "Work")) {
									if (!(sectionName == "Contact")) {
										if (!(sectionName == "System")) {
											if (!(sectionName == "Favorites")) {
												if (sectionName == "KeywordSeperator") {
													// Reverses Serialize's escaping, so "::COMMA:: "
													// becomes ", " again.
													keywordseperatorTextBox.Text = sectionBody.Replace("::COMMA::", ",").Replace("::STARTCURLY::", "{").Replace("::ENDCURLY::", "}");
												} else if (sectionName == "ImageMaxSize") {
													// int.Parse throws FormatException on text that is
													// not an integer. NumericUpDown throws
													// ArgumentOutOfRangeException outside its 20 to 500
													// range. A valid value also updates
													// profilePictureLargestSide through ValueChanged.
													profilePictureSizeUpDown.Value = int.Parse(sectionBody);
												}
											} else {
												favoriteNames.AddRange(sectionBody.Split(new char[1]{
													';'
												}));
											}
										} else {
											systemNames.AddRange(sectionBody.Split(new char[1]{
												';'
											}));
										}
									} else {
										contactNames.AddRange(sectionBody.Split(new char[1]{
											';'
										}));
									}
								} else {
									workNames.AddRange(sectionBody.Split(new char[1]{
										';'
									}));
								}
							} else {
								personalNames.AddRange(sectionBody.Split(new char[1]{
									';'
								}));
							}
						} else {
							categoryNames.AddRange(sectionBody.Split(new char[1]{
								';'
							}));
						}
						startIndex = closeBraceIndex + 1;
					}
				}
			}
			// Only names found in typeMap are added, which drops unknown names and the empty
			// string from "Name{}". Saved names are added in saved order, so the user's ordering
			// is restored.
			foreach (string typeName in categoryNames) {
				if (typeMap.ContainsKey(typeName)) {
					categoriesListBox.Items.Add(itemMap[typeMap[typeName]]);
				}
			}
			foreach (string typeName in personalNames) {
				if (typeMap.ContainsKey(typeName)) {
					personalListBox.Items.Add(itemMap[typeMap[typeName]]);
				}
			}
			foreach (string typeName in workNames) {
				if (typeMap.ContainsKey(typeName)) {
					workListBox.Items.Add(itemMap[typeMap[typeName]]);
				}
			}
			foreach (string typeName in contactNames) {
				if (typeMap.ContainsKey(typeName)) {
					contactListBox.Items.Add(itemMap[typeMap[typeName]]);
				}
			}
			foreach (string typeName in systemNames) {
				if (typeMap.ContainsKey(typeName)) {
					systemListBox.Items.Add(itemMap[typeMap[typeName]]);
				}
			}
			foreach (string typeName in favoriteNames) {
				if (typeMap.ContainsKey(typeName)) {
					favoritesListBox.Items.Add(itemMap[typeMap[typeName]]);
				}
			}
			// At this point each box holds only the restored entries, so checking every index
			// checks exactly what was saved.
			for (int j = 0; j < personalListBox.Items.Count; j++) {
				personalListBox.SetItemChecked(j, true);
			}
			for (int k = 0; k < workListBox.Items.Count; k++) {
				workListBox.SetItemChecked(k, true);
			}
			for (int l = 0; l < contactListBox.Items.Count; l++) {
				contactListBox.SetItemChecked(l, true);
			}
			for (int m = 0; m < systemListBox.Items.Count; m++) {
				systemListBox.SetItemChecked(m, true);
			}
			for (int n = 0; n < favoritesListBox.Items.Count; n++) {
				favoritesListBox.SetItemChecked(n, true);
			}
			for (int categoryIndex = 0; categoryIndex < categoriesListBox.Items.Count; categoryIndex++) {
				categoriesListBox.SetItemChecked(categoryIndex, true);
			}
			// Adds the defaults that were not restored after the checked entries, left unchecked.
			// For example, data "Personal{surname;name}" yields surname and name checked, then
			// streetaddress through alias unchecked.
			foreach (SettingsObject personalToken in personalTokens) {
				if (!personalListBox.Items.Contains(personalToken)) {
					personalListBox.Items.Add(personalToken);
				}
			}
			foreach (SettingsObject workToken in workTokens) {
				if (!workListBox.Items.Contains(workToken)) {
					workListBox.Items.Add(workToken);
				}
			}
			foreach (SettingsObject contactToken in contactTokens) {
				if (!contactListBox.Items.Contains(contactToken)) {
					contactListBox.Items.Add(contactToken);
				}
			}
			foreach (SettingsObject systemToken in systemTokens) {
				if (!systemListBox.Items.Contains(systemToken)) {
					systemListBox.Items.Add(systemToken);
				}
			}
			// The Contains check also removes the duplicates that favoriteTokens carries, so each
			// entry appears once.
			foreach (SettingsObject favoriteToken in favoriteTokens) {
				if (!favoritesListBox.Items.Contains(favoriteToken)) {
					favoritesListBox.Items.Add(favoriteToken);
				}
			}
			foreach (SettingsObject categoryToken in categoryTokens) {
				if (!categoriesListBox.Items.Contains(categoryToken)) {
					categoriesListBox.Items.Add(categoryToken);
				}
			}
		}

		/// <summary>
		/// Exchanges two entries only when both indices are valid and different. For example, b =
		/// -1 when moving up from index 0, or a = -1 when nothing is selected, returns false and
		/// leaves the list unchanged.
		/// </summary>
		private bool Swap(CheckedListBox.ObjectCollection list, int a, int b)
		{
			int count = list.Count;
			if (a < count && b < count && a >= 0 && b >= 0 && a != b) {
				object value = list[a];
				list[a] = list[b];
				list[b] = value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Swap moves only the items. The check states at the two indices are then read and
		/// exchanged so each state follows its item. For example, [A checked, B unchecked] with B
		/// selected becomes [B unchecked, A checked], with the selection on B at index 0.
		/// </summary>
		private void MoveUp(CheckedListBox listBox)
		{
			int selectedIndex = listBox.SelectedIndex;
			if (Swap(listBox.Items, selectedIndex, selectedIndex - 1)) {
				listBox.SelectedIndex = selectedIndex - 1;
				bool itemChecked = listBox.GetItemChecked(selectedIndex);
				bool itemChecked2 = listBox.GetItemChecked(selectedIndex - 1);
				listBox.SetItemCheckState(selectedIndex, (!itemChecked2) ? CheckState.Unchecked : CheckState.Checked);
				listBox.SetItemCheckState(selectedIndex - 1, (!itemChecked) ? CheckState.Unchecked : CheckState.Checked);
			}
		}

		/// <summary>
		/// The mirror of MoveUp toward index +1. Moving the last item down, or moving with no
		/// selection, fails in Swap and changes nothing.
		/// </summary>
		private void MoveDown(CheckedListBox listBox)
		{
			int selectedIndex = listBox.SelectedIndex;
			if (Swap(listBox.Items, selectedIndex, selectedIndex + 1)) {
				listBox.SelectedIndex = selectedIndex + 1;
				bool itemChecked = listBox.GetItemChecked(selectedIndex);
				bool itemChecked2 = listBox.GetItemChecked(selectedIndex + 1);
				listBox.SetItemCheckState(selectedIndex, (!itemChecked2) ? CheckState.Unchecked : CheckState.Checked);
				listBox.SetItemCheckState(selectedIndex + 1, (!itemChecked) ? CheckState.Unchecked : CheckState.Checked);
			}
		}

		/// <summary>
		/// Each up or down button handler applies MoveUp or MoveDown to its own list box;
		/// InitializeComponent wires these handlers.
		/// </summary>
		private void systemUpButton_Click(object sender, EventArgs e)
		{
			MoveUp(systemListBox);
		}

		private void systemDownButton_Click(object sender, EventArgs e)
		{
			MoveDown(systemListBox);
		}

		private void favoritesDownButton_Click(object sender, EventArgs e)
		{
			MoveDown(favoritesListBox);
		}

		private void favoritesUpButton_Click(object sender, EventArgs e)
		{
			MoveUp(favoritesListBox);
		}

		private void contactUpButton_Click(object sender, EventArgs e)
		{
			MoveUp(contactListBox);
		}

		private void contactDownButton_Click(object sender, EventArgs e)
		{
			MoveDown(contactListBox);
		}

		private void workDownButton_Click(object sender, EventArgs e)
		{
			MoveDown(workListBox);
		}

		private void workUpButton_Click(object sender, EventArgs e)
		{
			MoveUp(workListBox);
		}

		private void personalDownButton_Click(object sender, EventArgs e)
		{
			MoveDown(personalListBox);
		}

		private void personalUpButton_Click(object sender, EventArgs e)
		{
			MoveUp(personalListBox);
		}

		private void categoriesDownButton_Click(object sender, EventArgs e)
		{
			MoveDown(categoriesListBox);
		}

		private void categoriesUpButton_Click(object sender, EventArgs e)
		{
			MoveUp(categoriesListBox);
		}

		/// <summary>
		/// Keeps sortkeywordsvalue in step with the checkbox. It fires for user clicks and when
		/// Deserialize sets the checkbox to true.
		/// </summary>
		private void sortkeywordsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			sortkeywordsvalue = sortkeywordsCheckBox.Checked;
		}

		/// <summary>
		/// Keeps keywordseparatorvalue equal to the text box, including the reset to ", " in
		/// Deserialize.
		/// </summary>
		private void keywordseperatorTextBox_TextChanged(object sender, EventArgs e)
		{
			keywordseparatorvalue = keywordseperatorTextBox.Text;
		}

		/// <summary>
		/// Truncates the decimal to int. The control's range of 20 to 500 keeps the cast in bounds.
		/// </summary>
		private void profilePictureSizeUpDown_ValueChanged(object sender, EventArgs e)
		{
			profilePictureLargestSide = (int)profilePictureSizeUpDown.Value;
		}

		/// <summary>
		/// Disposes the designer container, if any, before the base control releases the child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and positions every control. It wires the up/down Click handlers and the
		/// picture-size ValueChanged handler, and it sets the picture range to 20 through 500 with
		/// 50 as the start. The checkbox and separator handlers are attached later, in the
		/// constructor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UserDetailsConfigurator));
			personalLabel = new Label();
			contactLabel = new Label();
			workLabel = new Label();
			favoritesLabel = new Label();
			personalListBox = new CheckedListBox();
			contactListBox = new CheckedListBox();
			favoritesListBox = new CheckedListBox();
			workListBox = new CheckedListBox();
			showEmptyCheckBox = new CheckBox();
			showSearchAlwaysCheckBox = new CheckBox();
			categoriesListBox = new CheckedListBox();
			categoriesLabel = new Label();
			categoriesGroupBox = new GroupBox();
			systemDownButton = new Button();
			systemUpButton = new Button();
			systemLabel = new Label();
			systemListBox = new CheckedListBox();
			favoritesDownButton = new Button();
			favoritesUpButton = new Button();
			workDownButton = new Button();
			workUpButton = new Button();
			contactDownButton = new Button();
			contactUpButton = new Button();
			personalDownButton = new Button();
			personalUpButton = new Button();
			categoriesDownButton = new Button();
			categoriesUpButton = new Button();
			showInToolTipCheckBox = new CheckBox();
			searchDepartmentOfficeCheckBox = new CheckBox();
			sortkeywordsCheckBox = new CheckBox();
			keywordseperatorTextBox = new TextBox();
			keywordseperatorLabel = new Label();
			keywordseperatordescLabel = new Label();
			profilePictureSizeUpDown = new NumericUpDown();
			profilePictureLabel = new Label();
			pixelLabel = new Label();
			categoriesGroupBox.SuspendLayout();
			((ISupportInitialize)profilePictureSizeUpDown).BeginInit();
			SuspendLayout();
			// 
			// personalLabel
			// 
			personalLabel.AutoSize = true;
			personalLabel.Location = new System.Drawing.Point(44, 17);
			personalLabel.Name = "personalLabel";
			personalLabel.Size = new System.Drawing.Size(48, 13);
			personalLabel.TabIndex = 6;
			personalLabel.Text = "Personal";
			// 
			// contactLabel
			// 
			contactLabel.AutoSize = true;
			contactLabel.Location = new System.Drawing.Point(44, 147);
			contactLabel.Name = "contactLabel";
			contactLabel.Size = new System.Drawing.Size(44, 13);
			contactLabel.TabIndex = 10;
			contactLabel.Text = "Contact";
			// 
			// workLabel
			// 
			workLabel.AutoSize = true;
			workLabel.Location = new System.Drawing.Point(295, 17);
			workLabel.Name = "workLabel";
			workLabel.Size = new System.Drawing.Size(33, 13);
			workLabel.TabIndex = 11;
			workLabel.Text = "Work";
			// 
			// favoritesLabel
			// 
			favoritesLabel.AutoSize = true;
			favoritesLabel.Location = new System.Drawing.Point(295, 147);
			favoritesLabel.Name = "favoritesLabel";
			favoritesLabel.Size = new System.Drawing.Size(50, 13);
			favoritesLabel.TabIndex = 12;
			favoritesLabel.Text = "Favorites";
			// 
			// personalListBox
			// 
			personalListBox.FormattingEnabled = true;
			personalListBox.Location = new System.Drawing.Point(47, 33);
			personalListBox.Name = "personalListBox";
			personalListBox.Size = new System.Drawing.Size(227, 94);
			personalListBox.TabIndex = 13;
			// 
			// contactListBox
			// 
			contactListBox.FormattingEnabled = true;
			contactListBox.Location = new System.Drawing.Point(47, 163);
			contactListBox.Name = "contactListBox";
			contactListBox.Size = new System.Drawing.Size(227, 94);
			contactListBox.TabIndex = 14;
			// 
			// favoritesListBox
			// 
			favoritesListBox.FormattingEnabled = true;
			favoritesListBox.Location = new System.Drawing.Point(298, 163);
			favoritesListBox.Name = "favoritesListBox";
			favoritesListBox.Size = new System.Drawing.Size(227, 94);
			favoritesListBox.TabIndex = 16;
			// 
			// workListBox
			// 
			workListBox.FormattingEnabled = true;
			workListBox.Location = new System.Drawing.Point(298, 33);
			workListBox.Name = "workListBox";
			workListBox.Size = new System.Drawing.Size(227, 94);
			workListBox.TabIndex = 15;
			// 
			// showEmptyCheckBox
			// 
			showEmptyCheckBox.AutoSize = true;
			showEmptyCheckBox.Location = new System.Drawing.Point(9, 20);
			showEmptyCheckBox.Name = "showEmptyCheckBox";
			showEmptyCheckBox.Size = new System.Drawing.Size(111, 17);
			showEmptyCheckBox.TabIndex = 17;
			showEmptyCheckBox.Text = "Show empty fields";
			showEmptyCheckBox.UseVisualStyleBackColor = true;
			// 
			// showSearchAlwaysCheckBox
			// 
			showSearchAlwaysCheckBox.AutoSize = true;
			showSearchAlwaysCheckBox.Location = new System.Drawing.Point(9, 43);
			showSearchAlwaysCheckBox.Name = "showSearchAlwaysCheckBox";
			showSearchAlwaysCheckBox.Size = new System.Drawing.Size(238, 17);
			showSearchAlwaysCheckBox.TabIndex = 19;
			showSearchAlwaysCheckBox.Text = "Show \"search\" category when not searching";
			showSearchAlwaysCheckBox.UseVisualStyleBackColor = true;
			// 
			// categoriesListBox
			// 
			categoriesListBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			categoriesListBox.FormattingEnabled = true;
			categoriesListBox.Location = new System.Drawing.Point(50, 161);
			categoriesListBox.Name = "categoriesListBox";
			categoriesListBox.Size = new System.Drawing.Size(227, 94);
			categoriesListBox.TabIndex = 20;
			// 
			// categoriesLabel
			// 
			categoriesLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			categoriesLabel.AutoSize = true;
			categoriesLabel.Location = new System.Drawing.Point(51, 145);
			categoriesLabel.Name = "categoriesLabel";
			categoriesLabel.Size = new System.Drawing.Size(57, 13);
			categoriesLabel.TabIndex = 21;
			categoriesLabel.Text = "Categories";
			// 
			// categoriesGroupBox
			// 
			categoriesGroupBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			categoriesGroupBox.Controls.Add(systemDownButton);
			categoriesGroupBox.Controls.Add(systemUpButton);
			categoriesGroupBox.Controls.Add(systemLabel);
			categoriesGroupBox.Controls.Add(systemListBox);
			categoriesGroupBox.Controls.Add(favoritesDownButton);
			categoriesGroupBox.Controls.Add(favoritesUpButton);
			categoriesGroupBox.Controls.Add(workDownButton);
			categoriesGroupBox.Controls.Add(workUpButton);
			categoriesGroupBox.Controls.Add(contactDownButton);
			categoriesGroupBox.Controls.Add(contactUpButton);
			categoriesGroupBox.Controls.Add(personalDownButton);
			categoriesGroupBox.Controls.Add(personalUpButton);
			categoriesGroupBox.Controls.Add(personalLabel);
			categoriesGroupBox.Controls.Add(contactLabel);
			categoriesGroupBox.Controls.Add(workLabel);
			categoriesGroupBox.Controls.Add(favoritesLabel);
			categoriesGroupBox.Controls.Add(personalListBox);
			categoriesGroupBox.Controls.Add(workListBox);
			categoriesGroupBox.Controls.Add(contactListBox);
			categoriesGroupBox.Controls.Add(favoritesListBox);
			categoriesGroupBox.Location = new System.Drawing.Point(3, 272);
			categoriesGroupBox.Name = "categoriesGroupBox";
			categoriesGroupBox.Size = new System.Drawing.Size(575, 410);
			categoriesGroupBox.TabIndex = 22;
			categoriesGroupBox.TabStop = false;
			categoriesGroupBox.Text = "Categories";
			// 
			// systemDownButton
			// 
			systemDownButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("systemDownButton.BackgroundImage");
			systemDownButton.BackgroundImageLayout = ImageLayout.Center;
			systemDownButton.Location = new System.Drawing.Point(6, 322);
			systemDownButton.Name = "systemDownButton";
			systemDownButton.Size = new System.Drawing.Size(35, 23);
			systemDownButton.TabIndex = 34;
			systemDownButton.UseVisualStyleBackColor = true;
			systemDownButton.Click += new EventHandler(systemDownButton_Click);
			// 
			// systemUpButton
			// 
			systemUpButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("systemUpButton.BackgroundImage");
			systemUpButton.BackgroundImageLayout = ImageLayout.Center;
			systemUpButton.Location = new System.Drawing.Point(6, 293);
			systemUpButton.Name = "systemUpButton";
			systemUpButton.Size = new System.Drawing.Size(35, 23);
			systemUpButton.TabIndex = 33;
			systemUpButton.UseVisualStyleBackColor = true;
			systemUpButton.Click += new EventHandler(systemUpButton_Click);
			// 
			// systemLabel
			// 
			systemLabel.AutoSize = true;
			systemLabel.Location = new System.Drawing.Point(44, 277);
			systemLabel.Name = "systemLabel";
			systemLabel.Size = new System.Drawing.Size(41, 13);
			systemLabel.TabIndex = 31;
			systemLabel.Text = "System";
			// 
			// systemListBox
			// 
			systemListBox.FormattingEnabled = true;
			systemListBox.Location = new System.Drawing.Point(47, 293);
			systemListBox.Name = "systemListBox";
			systemListBox.Size = new System.Drawing.Size(227, 94);
			systemListBox.TabIndex = 32;
			// 
			// favoritesDownButton
			// 
			favoritesDownButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("favoritesDownButton.BackgroundImage");
			favoritesDownButton.BackgroundImageLayout = ImageLayout.Center;
			favoritesDownButton.Location = new System.Drawing.Point(531, 192);
			favoritesDownButton.Name = "favoritesDownButton";
			favoritesDownButton.Size = new System.Drawing.Size(35, 23);
			favoritesDownButton.TabIndex = 30;
			favoritesDownButton.UseVisualStyleBackColor = true;
			favoritesDownButton.Click += new EventHandler(favoritesDownButton_Click);
			// 
			// favoritesUpButton
			// 
			favoritesUpButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("favoritesUpButton.BackgroundImage");
			favoritesUpButton.BackgroundImageLayout = ImageLayout.Center;
			favoritesUpButton.Location = new System.Drawing.Point(531, 163);
			favoritesUpButton.Name = "favoritesUpButton";
			favoritesUpButton.Size = new System.Drawing.Size(35, 23);
			favoritesUpButton.TabIndex = 29;
			favoritesUpButton.UseVisualStyleBackColor = true;
			favoritesUpButton.Click += new EventHandler(favoritesUpButton_Click);
			// 
			// workDownButton
			// 
			workDownButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("workDownButton.BackgroundImage");
			workDownButton.BackgroundImageLayout = ImageLayout.Center;
			workDownButton.Location = new System.Drawing.Point(531, 62);
			workDownButton.Name = "workDownButton";
			workDownButton.Size = new System.Drawing.Size(35, 23);
			workDownButton.TabIndex = 28;
			workDownButton.UseVisualStyleBackColor = true;
			workDownButton.Click += new EventHandler(workDownButton_Click);
			// 
			// workUpButton
			// 
			workUpButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("workUpButton.BackgroundImage");
			workUpButton.BackgroundImageLayout = ImageLayout.Center;
			workUpButton.Location = new System.Drawing.Point(531, 33);
			workUpButton.Name = "workUpButton";
			workUpButton.Size = new System.Drawing.Size(35, 23);
			workUpButton.TabIndex = 27;
			workUpButton.UseVisualStyleBackColor = true;
			workUpButton.Click += new EventHandler(workUpButton_Click);
			// 
			// contactDownButton
			// 
			contactDownButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("contactDownButton.BackgroundImage");
			contactDownButton.BackgroundImageLayout = ImageLayout.Center;
			contactDownButton.Location = new System.Drawing.Point(6, 192);
			contactDownButton.Name = "contactDownButton";
			contactDownButton.Size = new System.Drawing.Size(35, 23);
			contactDownButton.TabIndex = 26;
			contactDownButton.UseVisualStyleBackColor = true;
			contactDownButton.Click += new EventHandler(contactDownButton_Click);
			// 
			// contactUpButton
			// 
			contactUpButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("contactUpButton.BackgroundImage");
			contactUpButton.BackgroundImageLayout = ImageLayout.Center;
			contactUpButton.Location = new System.Drawing.Point(6, 163);
			contactUpButton.Name = "contactUpButton";
			contactUpButton.Size = new System.Drawing.Size(35, 23);
			contactUpButton.TabIndex = 25;
			contactUpButton.UseVisualStyleBackColor = true;
			contactUpButton.Click += new EventHandler(contactUpButton_Click);
			// 
			// personalDownButton
			// 
			personalDownButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("personalDownButton.BackgroundImage");
			personalDownButton.BackgroundImageLayout = ImageLayout.Center;
			personalDownButton.Location = new System.Drawing.Point(6, 62);
			personalDownButton.Name = "personalDownButton";
			personalDownButton.Size = new System.Drawing.Size(35, 23);
			personalDownButton.TabIndex = 24;
			personalDownButton.UseVisualStyleBackColor = true;
			personalDownButton.Click += new EventHandler(personalDownButton_Click);
			// 
			// personalUpButton
			// 
			personalUpButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("personalUpButton.BackgroundImage");
			personalUpButton.BackgroundImageLayout = ImageLayout.Center;
			personalUpButton.Location = new System.Drawing.Point(6, 33);
			personalUpButton.Name = "personalUpButton";
			personalUpButton.Size = new System.Drawing.Size(35, 23);
			personalUpButton.TabIndex = 23;
			personalUpButton.UseVisualStyleBackColor = true;
			personalUpButton.Click += new EventHandler(personalUpButton_Click);
			// 
			// categoriesDownButton
			// 
			categoriesDownButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			categoriesDownButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("categoriesDownButton.BackgroundImage");
			categoriesDownButton.BackgroundImageLayout = ImageLayout.Center;
			categoriesDownButton.Location = new System.Drawing.Point(9, 190);
			categoriesDownButton.Name = "categoriesDownButton";
			categoriesDownButton.Size = new System.Drawing.Size(35, 23);
			categoriesDownButton.TabIndex = 26;
			categoriesDownButton.UseVisualStyleBackColor = true;
			categoriesDownButton.Click += new EventHandler(categoriesDownButton_Click);
			// 
			// categoriesUpButton
			// 
			categoriesUpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			categoriesUpButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("categoriesUpButton.BackgroundImage");
			categoriesUpButton.BackgroundImageLayout = ImageLayout.Center;
			categoriesUpButton.Location = new System.Drawing.Point(9, 161);
			categoriesUpButton.Name = "categoriesUpButton";
			categoriesUpButton.Size = new System.Drawing.Size(35, 23);
			categoriesUpButton.TabIndex = 25;
			categoriesUpButton.UseVisualStyleBackColor = true;
			categoriesUpButton.Click += new EventHandler(categoriesUpButton_Click);
			// 
			// showInToolTipCheckBox
			// 
			showInToolTipCheckBox.AutoSize = true;
			showInToolTipCheckBox.Location = new System.Drawing.Point(9, 66);
			showInToolTipCheckBox.Name = "showInToolTipCheckBox";
			showInToolTipCheckBox.Size = new System.Drawing.Size(141, 17);
			showInToolTipCheckBox.TabIndex = 27;
			showInToolTipCheckBox.Text = "Show Favorites in tooltip";
			showInToolTipCheckBox.UseVisualStyleBackColor = true;
			// 
			// searchDepartmentOfficeCheckBox
			// 
			searchDepartmentOfficeCheckBox.AutoSize = true;
			searchDepartmentOfficeCheckBox.Location = new System.Drawing.Point(9, 89);
			searchDepartmentOfficeCheckBox.Name = "searchDepartmentOfficeCheckBox";
			searchDepartmentOfficeCheckBox.Size = new System.Drawing.Size(202, 17);
			searchDepartmentOfficeCheckBox.TabIndex = 28;
			searchDepartmentOfficeCheckBox.Text = "Search for department includes office";
			searchDepartmentOfficeCheckBox.UseVisualStyleBackColor = true;
			// 
			// sortkeywordsCheckBox
			// 
			sortkeywordsCheckBox.AutoSize = true;
			sortkeywordsCheckBox.Location = new System.Drawing.Point(364, 20);
			sortkeywordsCheckBox.Name = "sortkeywordsCheckBox";
			sortkeywordsCheckBox.Size = new System.Drawing.Size(93, 17);
			sortkeywordsCheckBox.TabIndex = 29;
			sortkeywordsCheckBox.Text = "Sort keywords";
			sortkeywordsCheckBox.UseVisualStyleBackColor = true;
			// 
			// keywordseperatorTextBox
			// 
			keywordseperatorTextBox.Location = new System.Drawing.Point(364, 87);
			keywordseperatorTextBox.Name = "keywordseperatorTextBox";
			keywordseperatorTextBox.Size = new System.Drawing.Size(48, 20);
			keywordseperatorTextBox.TabIndex = 30;
			// 
			// keywordseperatorLabel
			// 
			keywordseperatorLabel.AutoSize = true;
			keywordseperatorLabel.Location = new System.Drawing.Point(361, 66);
			keywordseperatorLabel.Name = "keywordseperatorLabel";
			keywordseperatorLabel.Size = new System.Drawing.Size(53, 13);
			keywordseperatorLabel.TabIndex = 31;
			keywordseperatorLabel.Text = "Seperator";
			// 
			// keywordseperatordescLabel
			// 
			keywordseperatordescLabel.AutoSize = true;
			keywordseperatordescLabel.Location = new System.Drawing.Point(418, 90);
			keywordseperatordescLabel.Name = "keywordseperatordescLabel";
			keywordseperatordescLabel.Size = new System.Drawing.Size(96, 13);
			keywordseperatordescLabel.TabIndex = 32;
			keywordseperatordescLabel.Text = "(comma as default)";
			// 
			// profilePictureSizeUpDown
			// 
			profilePictureSizeUpDown.Location = new System.Drawing.Point(9, 112);
			profilePictureSizeUpDown.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
			profilePictureSizeUpDown.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
			profilePictureSizeUpDown.Name = "profilePictureSizeUpDown";
			profilePictureSizeUpDown.Size = new System.Drawing.Size(47, 20);
			profilePictureSizeUpDown.TabIndex = 33;
			profilePictureSizeUpDown.Value = new decimal(new int[] { 50, 0, 0, 0 });
			profilePictureSizeUpDown.ValueChanged += new EventHandler(profilePictureSizeUpDown_ValueChanged);
			// 
			// profilePictureLabel
			// 
			profilePictureLabel.AutoSize = true;
			profilePictureLabel.Location = new System.Drawing.Point(81, 114);
			profilePictureLabel.Name = "profilePictureLabel";
			profilePictureLabel.Size = new System.Drawing.Size(127, 13);
			profilePictureLabel.TabIndex = 34;
			profilePictureLabel.Text = "Profile picture largest side";
			// 
			// pixelLabel
			// 
			pixelLabel.AutoSize = true;
			pixelLabel.Location = new System.Drawing.Point(60, 114);
			pixelLabel.Name = "pixelLabel";
			pixelLabel.Size = new System.Drawing.Size(24, 13);
			pixelLabel.TabIndex = 35;
			pixelLabel.Text = "px -";
			// 
			// UserDetailsConfigurator
			// 
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(pixelLabel);
			Controls.Add(profilePictureLabel);
			Controls.Add(profilePictureSizeUpDown);
			Controls.Add(keywordseperatordescLabel);
			Controls.Add(keywordseperatorLabel);
			Controls.Add(keywordseperatorTextBox);
			Controls.Add(sortkeywordsCheckBox);
			Controls.Add(searchDepartmentOfficeCheckBox);
			Controls.Add(showInToolTipCheckBox);
			Controls.Add(categoriesDownButton);
			Controls.Add(categoriesUpButton);
			Controls.Add(categoriesGroupBox);
			Controls.Add(categoriesLabel);
			Controls.Add(categoriesListBox);
			Controls.Add(showSearchAlwaysCheckBox);
			Controls.Add(showEmptyCheckBox);
			Name = "UserDetailsConfigurator";
			Size = new System.Drawing.Size(593, 690);
			categoriesGroupBox.ResumeLayout(false);
			categoriesGroupBox.PerformLayout();
			((ISupportInitialize)profilePictureSizeUpDown).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
