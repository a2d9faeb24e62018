/*
 * Runs an interactive search panel as an MDI child form. Typed text has its aliases expanded and
 * is sent to a SearchHandler. When the handler raises SearchPerformed, the results become
 * autocomplete suggestions, and a readable description of the handler's current search tree is
 * rebuilt from localized labels. Shared state links the steps: ignoreSearchRequest gates
 * PerformSearch, searchAliasPairs drives alias expansion, and currentGroup feeds the description
 * header. Updates that may arrive off the UI thread are marshalled through
 * Controller.MainForm.BeginInvoke, and the two 20-pixel buttons change state by swapping bitmaps
 * based on which bitmap they currently show.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Search
{
    using Controller = Brivevan.Cs.App.Zydesk.Controller.Controller;
	#region References
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Data;
	using System.Threading;
	using System.Timers;

    using Brivevan.Cs.Lib.Configuration;
	using Brivevan.Cs.Lib.Controller;
	using Brivevan.Cs.Lib.Data;
	using Brivevan.Cs.Lib.Data.Sql;
	using Brivevan.Cs.Lib.Net.Mail;
	using Brivevan.Cs.Lib.Net.GateKeeper;
	using Brivevan.Cs.Lib.Net.Sockets;
	using Brivevan.Cs.Lib.NAudioManager;
	using Brivevan.Cs.Lib.Windows.Forms;
	using Brivevan.Cs.Lib.ZyCrypt;
	using Brivevan.Cs.Mod.CallAction;
	using Brivevan.Cs.Mod.Form;
	using Brivevan.Cs.Mod.Form.DockStripPainters;
	using Brivevan.Cs.Mod.Operator;
    using Brivevan.Cs.Mod.Presence;
	using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
	using Brivevan.Cs.Mod.Presence.MobilePresence;
	using Brivevan.Cs.Mod.SwitchMail;
	using Brivevan.Cs.Mod.User;
	using static Brivevan.Cs.Mod.User.User;
	using Brivevan.Cs.Mod.ZydeskUser;


    
    using Brivevan.Cs.App.Zydesk.Controller;
    using Brivevan.Cs.App.Zydesk.Features.Language;
    using Brivevan.Cs.App.Zydesk.Features.Language.Config;
    using Brivevan.Cs.App.Zydesk.Features.Search.Config;
    using Brivevan.Cs.App.Zydesk.Properties;
	#endregion

	public partial class Search : MdiChildForm
	{
		#region Nested tyes
		/// <summary>
		/// Supplies suggestions for field identifiers. ToResults calls it when the trimmed input
		/// ends with ':'.
		/// </summary>
		public interface IIdentifersAutocompletionResult
		{
			IEnumerable<AutoCompleteResult> GetIdentifierResult(string searchstring);
		}
		#endregion

		/// <summary>
		/// Source tag passed to every Log call in this class.
		/// </summary>
		const string logId = "Search";

        /// <summary>
        /// Its Lookit flag is set after each search: false when the input box is empty, true
        /// otherwise.
        /// </summary>
        private LookitPainter dockStripPainter = new LookitPainter();

		private delegate void EmptyVoid();

        public override DockStripPainter DockStripPainter
        {
            get { return dockStripPainter; }
        }

		/// <summary>
		/// Spinner that PerformSearch starts and searchhandler_SearchPerformed stops.
		/// SetSearchActiveIndicatorLocation keeps it just right of the input box.
		/// </summary>
		CircularActiveIndicator searchActiveIndicator;

		/// <summary>
		/// The setter re-renders the description, so its header names the group instead of the
		/// localized "all".
		/// </summary>
		public string CurrentGroup
		{
			get { return currentGroup; }
			set
			{
				currentGroup = value;
				Log.LogOkLowLevel(logId, "CurrentGroup = " + value);
				UpdateSearchDescription();
			}
		}

        #region Variables
        /// <summary>
        /// Bitmaps for the clear button's states. The hover bitmap is derived in the constructor
        /// from the enabled bitmap, not loaded from resources.
        /// </summary>
        private Bitmap searchClearEnabled;
        private Bitmap searchClearDisabled;
        private Bitmap searchClearPressed;
        private Bitmap searchClearHover;

        private Bitmap searchHover;
        private Bitmap searchEnabled;
        private Bitmap searchPressed;

        /// <summary>
        /// English defaults that Localize overwrites. UpdateSearchDescription and
        /// TranslateSearchIdentifier build the description text from these fields.
        /// </summary>
        private string showing = "Showing";
        private string all_desc = "all";
        private string searching = "Searching";
        private string and = "And";
        private string all;
        private string address;
        private string keywords;
        private string subject;
        private string alias;
        private string city;
        private string company;
        private string country;
        private string department;
        private string displayName;
        private string group;
        private string user;
        private string mobilePhonenumber;
        private string name;
        private string office;
        private string officePhonenumber;
        private string phonenumber;
        private string email;
        private string surname;
        private string title;
        private string managedBy;
        private string statepProvince;
        private string officeShortPhonenumber;
        private string pagerPhonenumber;
        private string faxPhonenumber;
        private string homePhonenumber;
        private string lyncPhonenumber;
        private string unknown;
        private string exact;
        /// <summary>
        /// When false, Usr_ManagedBy is described with the localized "unknown" label. The same flag
        /// is passed to the options dialog.
        /// </summary>
        private bool showManagedBy;

        /// <summary>
        /// One-shot timer with a 50 ms interval. AutoReset is false, so each GotFocus on the input
        /// produces a single Elapsed call.
        /// </summary>
        private System.Timers.Timer searchFocusedTimer;
        #endregion

        #region Class properties
		public AdvancedSearchOptions Dialog
		{
			get { return dialog; }
		}

		public Font SearchFont
		{
			set
			{
				searchInput.Font = value;
				PlaceButtons();
			}
		}

		public Color BackgroundColor
		{
			set { panel1.BackColor = value; }
		}

		/// <summary>
		/// Returns the same dialog instance as Dialog.
		/// </summary>
		public AdvancedSearchOptions SearchOptions
		{
			get { return dialog; }
		}

		public AutoCompleteTextBox SoundexInputBox
		{
			get { return searchInput; }
		}

        public string AutoSearchString
        {
            get { return autoSearchString; }
            set { autoSearchString = value; }
        }

        /// <summary>
        /// Write-only. A non-empty value other than the literal "NULL" is shown in brackets, so
        /// "Sales" becomes "[Sales]", and is then selected. While ignoreSearchRequest is true, any
        /// PerformSearch call only greys the text and starts no search.
        /// </summary>
        public string Message
        {
            set
            {
                if (!string.IsNullOrEmpty(value) && value != "NULL")
                {
                    ignoreSearchRequest = true;
                    SoundexInputBox.SetAutoSearchText = "[" + value + "]";
                    Log.LogOkLowLevel(logId, "SetAutoSearchText used, value = " + value);
                    SoundexInputBox.SelectAll();
                    ignoreSearchRequest = false;
                }
            }
        }
        #endregion

        #region Events
		/// <summary>
		/// SoundexInputChanged is raised after every TextChanged handling.
		/// BeforeShowAutoCompletionResult lets listeners veto autocomplete suggestions by setting
		/// Cancel.
		/// </summary>
		public event EventHandler SoundexInputChanged;
		public event CancelEventHandler BeforeShowAutoCompletionResult;

		public event EventHandler SearchFieldCleared;

		/// <summary>
		/// Raised by button1_Click after ClearSearch has already run.
		/// </summary>
		public void OnSearchFieldCleared()
		{
			if (SearchFieldCleared != null)
			{
				SearchFieldCleared(this, EventArgs.Empty);
			}
		}
        #endregion

		#region Methods
		/// <summary>
		/// ToResults reads Config.UseAndOr through this property.
		/// </summary>
		public SearchHandler SearchHandler
		{
			get { return this.searchhandler; }
		}

		/// <summary>
		/// Results and the history index are reset before the text is cleared. PerformSearch then
		/// runs with the emptied box text, so the handler searches again and the description
		/// returns to its "Showing" form.
		/// </summary>
		public void ClearSearch()
		{
			Log.LogOkTopLevel(logId, "ClearSearch called");
			searchhandler.ClearResultList();
			searchhandler.ResetSearchHistoryIndex();
			searchInput.ClearSearchText();
            PerformSearch();
		}

		/// <summary>
		/// Expands alias keys from searchAliasPairs. First, if the first character is a key, it
		/// becomes the alias value plus a space plus the rest. With pair "d" -&gt; "dep:", "dsales"
		/// becomes "dep: sales". Only single-character keys can match at the start. Then, if the
		/// box holds more than one character, every key that follows a space or comma is replaced
		/// by its value padded with spaces, so "a,d" becomes "a, dep: ". The length checks read
		/// searchInput.Text, not searchText. An empty box returns the input unchanged.
		/// </summary>
		public string ConvertAlias(string searchText)
		{
			string input = searchText;
			string output = "";
			string buffer = "";

			if (searchInput.Text.Length > 0)
			{
				if (searchAliasPairs.TryGetValue(input.Substring(0, 1), out buffer))
				{
					output = buffer;

					if (input.Length > 1)
					{
						output += " " + input.Substring(1, input.Length - 1);
					}

					input = output;
				}

				if (searchInput.Text.Length > 1)
				{
					foreach (string key in searchAliasPairs.Keys)
					{
						if (searchAliasPairs.TryGetValue(key, out buffer))
						{
							input = input.Replace(" " + key, " " + buffer + " ");
							input = input.Replace("," + key, ", " + buffer + " ");
						}
					}
				}
			}

			return input;
		}

		/// <summary>
		/// With ignoreSearchRequest set, only greys the text. Otherwise it restores black text,
		/// expands aliases, shows the spinner and starts the search. Results come back
		/// asynchronously through SearchPerformed.
		/// </summary>
		public void PerformSearch()
		{
            if (!ignoreSearchRequest)
            {
                SoundexInputBox.ForeColor = Color.Black;

                string soundexString = ConvertAlias(searchInput.Text);

				SetSearchActiveIndicatorLocation();
				searchActiveIndicator.Start();
				searchhandler.BeginSearch(soundexString, UseAutoComplete());
            }
            else
            {
                SoundexInputBox.ForeColor = Color.Gray;
            }
		}

		/// <summary>
		/// With no subscribers the result is true. Every subscriber receives the same
		/// CancelEventArgs, so the Cancel value left after all of them have run decides the
		/// outcome.
		/// </summary>
		private bool UseAutoComplete()
		{
			bool result = true;

			if (BeforeShowAutoCompletionResult != null)
			{
				CancelEventArgs e = new CancelEventArgs();
				BeforeShowAutoCompletionResult(this, e);
				result = !e.Cancel;
			}
			return result;
		}

		/// <summary>
		/// Asks again whether autocomplete is allowed, because listeners may answer differently
		/// than when the search began. ToResults is a lazy iterator, so its work happens when
		/// SetAutocompletionResult enumerates it. Any exception is caught and discarded, and the
		/// steps after the one that threw do not run.
		/// </summary>
		private void searchhandler_SearchPerformed(object sender, SearchEventArgs<string, SearchIdentifiers> e)
		{
			try
			{
				if (UseAutoComplete())
				{
					searchInput.SetAutocompletionResult(ToResults(e));
				}

				UpdateSearchDescription();

				if (SoundexInputBox != null && string.IsNullOrEmpty(SoundexInputBox?.Text))
				{
					dockStripPainter.Lookit = false;
				}
				else
				{
					dockStripPainter.Lookit = true;
				}
                

                searchActiveIndicator.Stop();
            }
            catch { }
		}

		/// <summary>
		/// Has two modes. If the trimmed input ends with ':', the identifier provider's suggestions
		/// are passed through unchanged. Otherwise each distinct result becomes a suggestion whose
		/// completion text depends on the UseAndOr setting and on what the user has already typed.
		/// </summary>
		private IEnumerable<AutoCompleteResult> ToResults(SearchEventArgs<string, SearchIdentifiers> e)
		{
			string searchinputtext = searchInput.Text.Trim();
			if (searchinputtext.Length > 0 && searchinputtext[searchinputtext.Length - 1].Equals(':'))
			{
                foreach (AutoCompleteResult result in iautocompletionprovider.GetIdentifierResult(searchinputtext))
                {
                    yield return result;
                }
			}
			else
			{
				bool andor = this.SearchHandler.Config.UseAndOr;
				if (andor)
				{
					// Finds the last ',' or ' '. The input is cut just after that separator, so
					// "anna, jo" keeps "anna, " and a single word keeps "". Later suggestions are
					// appended to this prefix.
					int lastandindex = searchinputtext.LastIndexOf(','.ToString());
					int lastorindex = searchinputtext.LastIndexOf(' '.ToString());
					int lastindex = lastandindex > lastorindex ? lastandindex : lastorindex;
					if (lastindex > -1)
					{
						searchinputtext = searchinputtext.Substring(0, lastindex + 1);
					}
					else
					{
						searchinputtext = "";
					}
				}

				// Duplicates are removed by SearchValue, using GetKey.
				List<SearchItem<string, SearchIdentifiers>> resultset = e.RemoveDublets(GetKey);
				foreach (SearchItem<string, SearchIdentifiers> item in resultset)
				{
					string searchvalue;
					if (item.HasOrgSearchValue)
					{
						searchvalue = item.OrgSearchValue;
					}
					else
					{
						searchvalue = item.SearchValue;
					}

					// ':' is always replaced by '+', and in and/or mode ',' and ' ' are too. This
					// keeps each suggestion a single token that the separators in the input will
					// not split.
					searchvalue = searchvalue.Replace(':', '+');
					if (andor)
					{
						searchvalue = searchvalue.Replace(',', '+');
						searchvalue = searchvalue.Replace(' ', '+');
                    }

					// A prefix that begins with ':' counts as escaped.
					bool isescaped = searchinputtext.Length > 0 && searchinputtext[0].Equals(':');
					// Outside and/or mode without escaping, or when the value already begins with
					// the kept prefix (ignoring case), the value stands alone. Otherwise Combine
					// joins the prefix and the value.
					if (!(andor || isescaped) || searchvalue.ToLower().StartsWith(searchinputtext.ToLower()))
					{
						yield return new AutoCompleteResult(item.SearchValue, searchvalue);
					}
					else
					{
						yield return new AutoCompleteResult(item.SearchValue, Combine(searchinputtext, searchvalue));
					}
				}
			}
		}

		/// <summary>
		/// Finds the longest start of searchvalue that the end of searchinput already contains
		/// (ignoring case) and drops that overlap before appending. For Combine("ab","bcd"): i=1
		/// matches "b", i=2 fails on "bc", so the result is "a"+"bcd" = "abcd". The scan stops at
		/// the first failure after a match, and i never reaches the full value length. With no
		/// overlap the two strings are simply concatenated.
		/// </summary>
		static string Combine(string searchinput, string searchvalue)
		{
			string checksearchinput = searchinput.ToLower();
			string checksearchvalue = searchvalue.ToLower();
			int index = 0;
			for (int i = 1; i < checksearchvalue.Length; ++i)
			{
				if (checksearchinput.EndsWith(checksearchvalue.Substring(0, i)))
				{
					index = i;
				}
				else if (index > 0)
				{
					break;
				}
			}
			if (index > 0)
			{
				return searchinput.Substring(0, searchinput.Length - index) + searchvalue;
			}
			else return searchinput + searchvalue;
		}

		/// <summary>
		/// Deduplication key for RemoveDublets.
		/// </summary>
		private string GetKey(SearchItem<string, SearchIdentifiers> item)
		{
			return item.SearchValue;
		}

		/// <summary>
		/// Orders items by SearchValue using string.CompareTo, which is culture-sensitive.
		/// </summary>
		private int SearchStringComparer(SearchItem<string, SearchIdentifiers> itemi,
	Brivevan.Cs.Lib.Data.SearchItem<string, SearchIdentifiers> itemii)
		{
			return itemi.SearchValue.CompareTo(itemii.SearchValue);
		}
		#endregion
		
        #region Fields
		/// <summary>
		/// True only inside the Message setter.
		/// </summary>
		private bool ignoreSearchRequest;
        private Font searchFont = new Font("Arial", 8);
        private string autoSearchString = "";

        /// <summary>
        /// searchFocus and focused coordinate searchInput_Enter with searchInput_MouseClick.
        /// focused records when the reselect in Enter last ran.
        /// </summary>
        private DateTime focused = DateTime.MinValue;
        private bool searchFocus = false;
		private string currentGroup;

        SearchAliasConfig searchAliasConfig;
		/// <summary>
		/// Taken once from the alias configuration in the constructor and read by ConvertAlias on
		/// every search.
		/// </summary>
		Dictionary<string, string> searchAliasPairs;

        Button advancedButton;
        AdvancedSearchOptions dialog;
        private Button button1;
		AutoCompleteTextBox searchInput;
		
		SearchHandler searchhandler;
		
		IIdentifersAutocompletionResult iautocompletionprovider;

		System.Windows.Forms.Label searchDescriptionLabel;
		System.Windows.Forms.GroupBox descriptionGroupBox;

		
		#endregion

		#region Constructor
		/// <summary>
		/// The dialog is built before InitializeComponent, and InInitializeComponent is raised
		/// around the call. MainForm is assigned only after the input box exists. The handler, the
		/// localized strings and the bitmaps are all in place before the first
		/// UpdateSearchDescription, which needs the handler's search tree and the labels. The
		/// spinner is added to panel1 last.
		/// </summary>
		public Search(SearchHandler searchhandler, LanguageConfig langconfig,
			IIdentifersAutocompletionResult iautocompletionprovider,
			bool showManagedBy, SearchAliasConfig searchAliasConfig, Form form)
			: base("Search")
		{
            this.showManagedBy = showManagedBy;
			dialog = new AdvancedSearchOptions(langconfig, showManagedBy);
			dialog.Owner = this;

			this.searchhandler = searchhandler;

			// Any change of the dialog's check boxes clears the handler's search history.
			dialog.CheckedChanged += new EventHandler(dialog_CheckedChanged);

			this.iautocompletionprovider = iautocompletionprovider;

            this.searchAliasConfig = searchAliasConfig;
			this.searchAliasPairs = this.searchAliasConfig.SearchAliasManager.SearchPairs;

			this.InInitializeComponent = true;
			InitializeComponent();
			this.InInitializeComponent = false;

			this.searchInput.MainForm = form;

            this.searchClearDisabled = Resources.search_clear_disabled;
            this.searchClearEnabled = Resources.search_clear_enabled;
            this.searchClearPressed = Resources.search_clear_pressed;
            this.searchEnabled = Resources.search_enabled;
            this.searchPressed = Resources.search_pressed;
            this.advancedButton.BackgroundImage = this.searchEnabled;

            // Hover bitmaps are the enabled images with gamma 0.7 applied.
            this.searchClearHover = new GScaleIcon(Resources.search_clear_enabled).AddGamma(0.7).Bitmap;
            this.searchHover = new GScaleIcon(Resources.search_enabled).AddGamma(0.7).Bitmap;
            
            this.searchhandler.SearchPerformed += new System.EventHandler<SearchEventArgs<string, SearchIdentifiers>>(searchhandler_SearchPerformed);

			Localize(langconfig);

			UpdateSearchDescription();

			this.SizeChanged += new EventHandler(Search_SizeChanged);

			this.searchInput.GotFocus += new EventHandler(searchInput_GotFocus);
            searchFocusedTimer = new System.Timers.Timer();
            searchFocusedTimer.Interval = 50;
            searchFocusedTimer.AutoReset = false;
            searchFocusedTimer.Elapsed += searchFocusedTimer_Elapsed;
			searchActiveIndicator = new CircularActiveIndicator();
			searchActiveIndicator.BackColor = Color.Transparent;
			panel1.Controls.Add(searchActiveIndicator);
		}

		/// <summary>
		/// Places the spinner 1 pixel past the input's right edge and 2 pixels below its top. The
		/// null check covers calls made before the constructor has created the spinner.
		/// </summary>
		private void SetSearchActiveIndicatorLocation()
		{
			if (searchActiveIndicator != null)
			{
				searchActiveIndicator.SetLocation(searchInput.Location.X + searchInput.Size.Width + 1, searchInput.Location.Y + 2);
			}
		}

		private void dialog_CheckedChanged(object sender, EventArgs e)
		{
			searchhandler.ClearSearchHistory();
		}

		#endregion

		#region SearchHandler

		/// <summary>
		/// Takes the previous history entry and writes it into the box. Back and forward both
		/// always return true.
		/// </summary>
		public bool SearchHandler_SearchBack(object sender, EventArgs e)
		{
			string searchString = searchhandler.GetSearchBack();
			Log.LogOkLowLevel(logId, string.Format("SearchHandler_SearchBack, search string = {0}", searchString));
            SetSearchInput(searchString);
			return true;
		}

		public bool SearchHandler_SearchForward(object sender, EventArgs e)
		{
			string searchString = searchhandler.GetSearchForward();
			Log.LogOkLowLevel(logId, string.Format("SearchHandler_SearchForward, search string = {0}", searchString));
            SetSearchInput(searchString);
			return true;
		}

        private delegate void SearchInputDelegate(string searchString);

        /// <summary>
        /// Does nothing when there is no main form. Calls from other threads are re-posted to the
        /// main form's thread, because the text box may only be changed on the UI thread.
        /// </summary>
        private void SetSearchInput(string searchString)
        {
			if (Controller.MainForm == null) return;

            if (Controller.MainForm.InvokeRequired)
            {
                Controller.MainForm.BeginInvoke(new SearchInputDelegate(SetSearchInput), searchString);
            }
            else
            {
                searchInput.Text = searchString;
            }
        }
		#endregion

		#region Gui

		/// <summary>
		/// Entries given a second argument use it as a fallback text.
		/// </summary>
		private void Localize(LanguageConfig langconf)
		{
			this.Text = langconf.EntryString(LanguageIdentifiers.search);
			showing = langconf.EntryString(LanguageIdentifiers.search_description_showing);
			all_desc = langconf.EntryString(LanguageIdentifiers.search_description_all);
			searching = langconf.EntryString(LanguageIdentifiers.search_description_searching);
			and = langconf.EntryString(LanguageIdentifiers.search_description_and);
			all = langconf.EntryString(LanguageIdentifiers.search_options_all);
			address = langconf.EntryString(LanguageIdentifiers.search_options_address, "Address");
			keywords = langconf.EntryString(LanguageIdentifiers.search_options_userkeywords);
			subject = langconf.EntryString(LanguageIdentifiers.search_options_subject);
			alias = langconf.EntryString(LanguageIdentifiers.search_options_alias);
			city = langconf.EntryString(LanguageIdentifiers.user_details_contactii_city);
			company = langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_company);
			statepProvince = langconf.EntryString(LanguageIdentifiers.user_details_contactii_stateprovince, "State");
			country = langconf.EntryString(LanguageIdentifiers.user_details_contactii_country);
			department = langconf.EntryString(LanguageIdentifiers.search_department);
			displayName = langconf.EntryString(LanguageIdentifiers.user_details_directory_displayname);
			group = langconf.EntryString(LanguageIdentifiers.search_description_group);
			user = langconf.EntryString(LanguageIdentifiers.search_description_user);
			mobilePhonenumber = langconf.EntryString(LanguageIdentifiers.mobile);
			name = langconf.EntryString(LanguageIdentifiers.user_details_name);
			office = langconf.EntryString(LanguageIdentifiers.user_details_contacti_office);
			officePhonenumber = langconf.EntryString(LanguageIdentifiers.user_details_contacti_officephonenumber);
			phonenumber = langconf.EntryString(LanguageIdentifiers.search_options_phonenumber, "Phone Number");
			email = langconf.EntryString(LanguageIdentifiers.search_options_smtp_address);
			surname = langconf.EntryString(LanguageIdentifiers.search_options_surname);
			title = langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_title);
			managedBy = langconf.EntryString(LanguageIdentifiers.user_gantt_column_managedby);
			officeShortPhonenumber = langconf.EntryString(LanguageIdentifiers.user_details_contactii_officeshortphonenumber, "Office short phone number");
			pagerPhonenumber = langconf.EntryString(LanguageIdentifiers.user_details_contacti_pagerphonenumber, "Pager phone number");
			faxPhonenumber = langconf.EntryString(LanguageIdentifiers.user_details_contacti_faxphonenumber, "Fax phone number");
			homePhonenumber = langconf.EntryString(LanguageIdentifiers.user_details_contacti_homephonenumber, "Home phone number");
			lyncPhonenumber = langconf.EntryString(LanguageIdentifiers.user_details_contacti_lyncphonenumber, "Lync phone number");
			unknown = langconf.EntryString(LanguageIdentifiers.search_description_unknown);
			exact = langconf.EntryString(LanguageIdentifiers.search_description_exact, "Exact");
		}


		/// <summary>
		/// Hides the description group box when its pixel height is below the font size in points
		/// plus 3. With an 8 pt font it hides below 11. After any resize the header truncation and
		/// the spinner position are recalculated.
		/// </summary>
		private void Search_SizeChanged(object sender, EventArgs e)
		{
			if (descriptionGroupBox.Height < (descriptionGroupBox.Font.SizeInPoints + 3))
			{
				descriptionGroupBox.Visible = false;
			}
			else
			{
				descriptionGroupBox.Visible = true;
			}
			UpdateSearchDescription();
			SetSearchActiveIndicatorLocation();
		}

		public void PlaceButtons()
		{
		}
		#endregion

		#region InitializeComponent
		
		/// <summary>
		/// Lays out the controls in panel1. The input box spans the bottom row between two 20x20
		/// buttons: advancedButton on the left and the clear button (button1) on the right. The
		/// description group box fills the space above. Both buttons start with the enabled search
		/// bitmap and the disabled clear bitmap.
		/// </summary>
		private void InitializeComponent()
		{
			this.searchInput = new AutoCompleteTextBox();
			this.advancedButton = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.searchDescriptionLabel = new System.Windows.Forms.Label();
			this.descriptionGroupBox = new System.Windows.Forms.GroupBox();
			this.panel1.SuspendLayout();
			this.descriptionGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.advancedButton);
			this.panel1.Controls.Add(this.searchInput);
			this.panel1.Controls.Add(this.descriptionGroupBox);
			this.panel1.Size = new System.Drawing.Size(339, 155);
			// 
			// searchInput
			// 
			this.searchInput.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right);
			this.searchInput.Location = new System.Drawing.Point(36, 124);
			this.searchInput.Name = "searchInput";
			this.searchInput.RedirectNumpad = true;
			this.searchInput.Size = new System.Drawing.Size(255, 20);
			this.searchInput.TabIndex = 1;
			this.searchInput.MouseClick += new System.Windows.Forms.MouseEventHandler(this.searchInput_MouseClick);
			this.searchInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchInput_KeyDownEvent);
			this.searchInput.TextChanged += new System.EventHandler(this.soundexInput_TextChanged);
			this.searchInput.Enter += new System.EventHandler(this.searchInput_Enter);
			// 
			// advancedButton
			// 
			this.advancedButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.advancedButton.BackgroundImage = global::Brivevan.Cs.App.Zydesk.Properties.Resources.search_enabled;
			this.advancedButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.advancedButton.FlatAppearance.BorderSize = 0;
			this.advancedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.advancedButton.Location = new System.Drawing.Point(10, 124);
			this.advancedButton.Name = "advancedButton";
			this.advancedButton.Size = new System.Drawing.Size(20, 20);
			this.advancedButton.TabIndex = 3;
			this.advancedButton.UseVisualStyleBackColor = true;
			this.advancedButton.Click += new System.EventHandler(this.advancedButton_Click);
			this.advancedButton.Enter += new System.EventHandler(this.advancedButton_Enter);
			this.advancedButton.Leave += new System.EventHandler(this.advancedButton_Leave);
			this.advancedButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.advancedButton_MouseDown);
			this.advancedButton.MouseEnter += new System.EventHandler(this.advancedButton_MouseEnter);
			this.advancedButton.MouseLeave += new System.EventHandler(this.advancedButton_MouseLeave);
			this.advancedButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.advancedButton_MouseUp);
			// 
			// button1
			// 
			this.button1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.button1.BackgroundImage = global::Brivevan.Cs.App.Zydesk.Properties.Resources.search_clear_disabled;
			this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(309, 124);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(20, 20);
			this.button1.TabIndex = 2;
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.Enter += new System.EventHandler(this.button1_Enter);
			this.button1.Leave += new System.EventHandler(this.button1_Leave);
			this.button1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button1_MouseDown);
			this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
			this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
			this.button1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button1_MouseUp);
			// 
			// searchDescriptionLabel
			// 
			this.searchDescriptionLabel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right);
			this.searchDescriptionLabel.AutoEllipsis = true;
			this.searchDescriptionLabel.Location = new System.Drawing.Point(6, 16);
			this.searchDescriptionLabel.Name = "searchDescriptionLabel";
			this.searchDescriptionLabel.Size = new System.Drawing.Size(306, 91);
			this.searchDescriptionLabel.TabIndex = 3;
			this.searchDescriptionLabel.Text = "label1";
			// 
			// descriptionGroupBox
			// 
			this.descriptionGroupBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right);
			this.descriptionGroupBox.Controls.Add(this.searchDescriptionLabel);
			this.descriptionGroupBox.Location = new System.Drawing.Point(10, 6);
			this.descriptionGroupBox.Name = "descriptionGroupBox";
			this.descriptionGroupBox.Size = new System.Drawing.Size(318, 112);
			this.descriptionGroupBox.TabIndex = 4;
			this.descriptionGroupBox.TabStop = false;
			this.descriptionGroupBox.Text = "Search description";
			// 
			// Search
			// 
			this.ClientSize = new System.Drawing.Size(341, 175);
			this.DesignablesSizes = new int[0];
			this.DockPosition = Brivevan.Cs.Lib.Windows.Forms.DockPosition.Left;
			this.HideToolStrip = true;
			this.MinimumSize = new System.Drawing.Size(135, 60);
			this.Name = "Search";
			this.Text = "Search";
			this.Activated += new System.EventHandler(this.Search_Activated);
			this.VisibleChanged += new System.EventHandler(this.Search_VisibleChanged);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.descriptionGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		

		/// <summary>
		/// Left and Right close the autocomplete popup while the caret moves.
		/// </summary>
		private void searchInput_KeyDownEvent(object sender, KeyEventArgs e)
		{
			switch (e.KeyData)
			{
				case Keys.Left:
				case Keys.Right:
					searchInput.AutoCompleteHide();
					break;
			}
		}

		
		/// <summary>
		/// Update the or-description and return
		/// the updated string. 
		/// </summary>
		private string UpdateOrDescription(SearchTree<SearchIdentifiers>.Or or, string s)
		{
			// An empty Or adds nothing. Identifier 0 adds the token without a label. Otherwise the
			// line reads "(Exact) Label: token" or "Label: token". Usr_Dn tokens end with a space
			// instead of a newline, so consecutive user entries share one line.
			string ss = s;
			if (!or.IsEmpty)
			{
				if (or.Identifier != 0)
				{
					string prefix = "";
					if (or.Flags == SearchFlags.Exact)
					{
						prefix += "(" + exact + ") ";
					}
					prefix += TranslateSearchIdentifier(or.Identifier);
					ss += prefix + ": ";
				}
				ss += or.Token;
				if (or.Identifier != SearchIdentifiers.Usr_Dn)
				{
					ss += Environment.NewLine;
				}
				else
				{
					ss += " ";
				}
			}
			return ss;
		}


		
		/// <summary>
		/// Update the Search description label 
		/// according to current search string
		/// </summary>
		private void UpdateSearchDescription()
		{
			// Off the UI thread, it re-posts itself to the main form unless this form is disposing
			// or disposed. ObjectDisposedException is ignored and other errors are logged. On the
			// UI thread it builds the header from "Showing" or "Searching" plus the group or
			// "all", and the body from the handler's search tree.
			if (Controller.MainForm == null) return;

			if (Controller.MainForm.InvokeRequired && !this.Disposing && !this.IsDisposed)
			{
				try
				{
					Controller.MainForm.BeginInvoke(new MethodInvoker(UpdateSearchDescription));
				}
				catch (Exception ex)
				{
					if (!(ex is ObjectDisposedException))
					{
						Log.LogExceptionLowLevel(logId, "UpdateSearchDescription error: ", ex);
					}
				}
			}
			else
			{
				string s = "";

				string d;
				SearchTree<SearchIdentifiers> searchTree = searchhandler.CurrentSearchTree;

                if (searchTree.IsEmpty)
                {
                    d = showing;
                    if (string.IsNullOrEmpty(currentGroup))
                    {
                        d += " " + all;
                    }
                    else
                    {
                        d += " " + currentGroup;
                    }
                }
                else
                {
                    
                    bool first = true;
                    d = searching;
                    if (string.IsNullOrEmpty(currentGroup))
                    {
                        d += " " + all;
                    }
                    else
                    {
                        d += " " + currentGroup;
                    }
                    SearchTree<SearchIdentifiers>.And[] ands = searchTree.Ands;
                    foreach (SearchTree<SearchIdentifiers>.And and in ands)
                    {
                        // Each And after the first is preceded by the localized "And" on its own
                        // line.
                        if (!first)
                        {
                            s += this.and + Environment.NewLine;
                        }
                        first = false;

                        // These are the tokens for company and department. An And starting with
                        // one of them and holding at least two Ors is shown as "(Company) " or
                        // "(Department) " followed by only its last Or.
                        string cp = "ac" + string.Format("{0}",
                            SearchHandler.IdentifierToInt(SearchIdentifiers.Usr_Company));
                        string dp = "ad" + string.Format("{0}", 
                            SearchHandler.IdentifierToInt(SearchIdentifiers.Usr_Department));

                        if (and.Ors.Length >= 2 && and.Ors[0].Token == cp)
                        {
                            int last = and.Ors.Length - 1;
                            s += "(" + company + ") ";
                            SearchTree<SearchIdentifiers>.Or or = and.Ors[last];
                            s = UpdateOrDescription(or, s);
                        }
                        else if (and.Ors.Length >= 2 && and.Ors[0].Token == dp)
                        {
                            int last = and.Ors.Length - 1;
                            s += "(" + department + ") ";
                            SearchTree<SearchIdentifiers>.Or or = and.Ors[last];
                            s = UpdateOrDescription(or, s);
                        }
                        else
                        {
                            foreach (SearchTree<SearchIdentifiers>.Or or in and.Ors)
                            {
                                s = UpdateOrDescription(or, s);
                            }
                        }
                    }
                }

                SetDescriptionGroupBoxText(d);
				// Ampersands are doubled so the label shows them literally rather than as
				// access-key markers.
				s = s.Replace("&", "&&");
				Log.LogOkLowLevel(logId, "UpdateSearchDescription, searchString = " + s + ", headerString = " + d);
				searchDescriptionLabel.Text = s;
			}
		}

		/// <summary>
		/// Estimates how many characters fit from the width of "a" in the form's font. Null or
		/// empty text leaves the current header. If "a" is 5 px and the box 318 px wide, n =
		/// (318-2)/5 = 63, so a 70-character header becomes its first 60 characters plus "...".
		/// </summary>
		private void SetDescriptionGroupBoxText(string text)
		{
			if (!string.IsNullOrEmpty(text))
			{
				int n;
				using (Graphics g = CreateGraphics())
				{
					g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
					SizeF siz = g.MeasureString("a", this.Font, new PointF(0, 0), StringFormat.GenericTypographic);
					float width = descriptionGroupBox.Width - 2;
					n = (int)(width / siz.Width);
				}
				if (text.Length < n)
				{
					descriptionGroupBox.Text = text;
				}
				else
				{
					descriptionGroupBox.Text = text.Substring(0, n - 3) + "...";
				}
			}
		}

		/// <summary>
		/// Maps a field identifier to its localized label. Usr_DisplayName_Soundex, unlisted
		/// values, and Usr_ManagedBy when showManagedBy is false all map to "unknown".
		/// </summary>
		private string TranslateSearchIdentifier(SearchIdentifiers si)
		{
			switch (si)
			{
				case SearchIdentifiers.All:
					return all;
				case SearchIdentifiers.Usr_DisplayName:
					return displayName;
				case SearchIdentifiers.Usr_Name:
					return name;
				case SearchIdentifiers.Usr_Surname:
					return surname;
				case SearchIdentifiers.Usr_OfficePhonenumber:
					return officePhonenumber;
				case SearchIdentifiers.Usr_MobilePhonenumber:
					return mobilePhonenumber;
				case SearchIdentifiers.Usr_Department:
					return department;
				case SearchIdentifiers.Usr_Country:
					return country;
				case SearchIdentifiers.Usr_City:
					return city;
				case SearchIdentifiers.Usr_Alias:
					return alias;
				case SearchIdentifiers.Usr_Smtp:
					return email;
				case SearchIdentifiers.Usr_Groups:
					return group;
				case SearchIdentifiers.Usr_Keywords:
					return keywords;
				case SearchIdentifiers.Entry_Subject:
					return subject;
				case SearchIdentifiers.Usr_Dn:
					return user;
				case SearchIdentifiers.Usr_Office:
					return office;
				case SearchIdentifiers.Usr_Company:
					return company;
				case SearchIdentifiers.Usr_Title:
					return title;
				case SearchIdentifiers.Usr_ManagedBy:
					if (showManagedBy)
					{
						return managedBy;
					}
					return unknown;
				case SearchIdentifiers.Usr_Phonenumber:
					return phonenumber;
				case SearchIdentifiers.Usr_StateProvince:
					return statepProvince;
				case SearchIdentifiers.Usr_Address:
					return address;
				case SearchIdentifiers.Usr_OfficeShortPhonenumber:
					return officeShortPhonenumber;
				case SearchIdentifiers.Usr_DisplayName_Soundex:
					return unknown;
				case SearchIdentifiers.Usr_PagerPhonenumber:
					return pagerPhonenumber;
				case SearchIdentifiers.Usr_FaxPhonenumber:
					return faxPhonenumber;
				case SearchIdentifiers.Usr_HomePhonenumber:
					return homePhonenumber;
				case SearchIdentifiers.Usr_LyncPhonenumber:
					return lyncPhonenumber;
				default:
					return unknown;
			}
		}

		private void Search_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
			{
				searchInput.Focus();
			}
		}

		/// <summary>
		/// If the input already holds focus, focus moves briefly to advancedButton and back, so the
		/// input is entered again. Otherwise the input is simply focused.
		/// </summary>
		private void Search_Activated(object sender, EventArgs e)
		{
			if (searchInput.ContainsFocus)
			{
				advancedButton.Focus();
			}
			searchInput.Focus();
		}
		#endregion

		#region eventhandlers

		/// <summary>
		/// Each focus gain starts one 50 ms timer tick.
		/// </summary>
		private void searchInput_GotFocus(object sender, EventArgs e)
		{
			searchFocusedTimer.Start();
		}

		/// <summary>
		/// Whitespace-only text is reset to "". Each change tells the handler whether the field is
		/// empty or filled, raises SoundexInputChanged, and enables or disables the clear button
		/// with the matching bitmap. Clearing the undo buffer afterwards means undo cannot restore
		/// earlier search text.
		/// </summary>
		private void soundexInput_TextChanged(object sender, EventArgs e)
		{
			if (searchInput.Text.Trim().Length == 0)
			{
				searchInput.Text = "";
				searchhandler.OnSearchFieldEmpty(EventArgs.Empty);
			}
			else
			{
				searchhandler.OnSearchFieldFilled(EventArgs.Empty);
			}
			this.OnSoundexInputChanged(e);
			if (string.IsNullOrEmpty(searchInput.Text))
			{
				button1.Enabled = false;
				button1.BackgroundImage = this.searchClearDisabled;
			}
			else
			{
				button1.Enabled = true;
				button1.BackgroundImage = this.searchClearEnabled;
			}
			searchInput.ClearUndo();
		}

		private void OnSoundexInputChanged(EventArgs e)
		{
			if (SoundexInputChanged != null)
			{
				SoundexInputChanged(this, e);
			}
		}

		/// <summary>
		/// Opens the options dialog just below the bottom-left corner of advancedButton, in screen
		/// coordinates. Its top is raised so its bottom stays inside the working area: with a
		/// working-area bottom of 1040 and a 300-pixel dialog, the top is at most 740.
		/// </summary>
		private void advancedButton_Click(object sender, EventArgs e)
		{
			int y = advancedButton.Location.Y + advancedButton.Height;
			Point point = new Point(advancedButton.Location.X, y);
			point = panel1.PointToScreen(point);

			int bottom = Screen.FromControl(panel1).WorkingArea.Bottom - dialog.Height;
			if (point.Y > bottom) point.Y = bottom;

			dialog.Location = point;
			dialog.Show();
		}

		/// <summary>
		/// Clears and searches again, returns focus to the input, then raises SearchFieldCleared.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			ClearSearch();
			searchInput.Focus();
			Log.LogOkLowLevel(logId, "button1_Click: Search field cleared");
			this.OnSearchFieldCleared();
		}	
		#endregion


		#region rollover and click events for buttons



		/// <summary>
		/// The button's state is tracked by which bitmap object it currently shows. Hover is only
		/// entered from enabled, pressed only from hover, and mouse-up returns pressed to enabled.
		/// A button showing its disabled bitmap is never changed by these handlers.
		/// </summary>
		private void button1_Enter(object sender, EventArgs e)
		{
			if (this.button1.BackgroundImage == this.searchClearEnabled)
			{
				this.button1.BackgroundImage = this.searchClearHover;
			}
		}

		private void button1_Leave(object sender, EventArgs e)
		{
			if (this.button1.BackgroundImage == this.searchClearHover)
			{
				this.button1.BackgroundImage = this.searchClearEnabled;
			}
		}

		private void button1_MouseEnter(object sender, EventArgs e)
		{
			if (this.button1.BackgroundImage == this.searchClearEnabled)
			{
				this.button1.BackgroundImage = this.searchClearHover;
			}
		}

		private void button1_MouseLeave(object sender, EventArgs e)
		{
			if (this.button1.BackgroundImage == this.searchClearHover)
			{
				this.button1.BackgroundImage = this.searchClearEnabled;
			}
		}

		private void button1_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.button1.BackgroundImage == this.searchClearHover)
			{
				this.button1.BackgroundImage = this.searchClearPressed;
			}
		}

		private void button1_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.button1.BackgroundImage == this.searchClearPressed)
			{
				this.button1.BackgroundImage = this.searchClearEnabled;
			}
		}

		/// <summary>
		/// Same reference-based state rules as the clear button, using the search bitmaps.
		/// </summary>
		private void advancedButton_Enter(object sender, EventArgs e)
		{
			if (this.advancedButton.BackgroundImage == this.searchEnabled)
			{
				this.advancedButton.BackgroundImage = this.searchHover;
			}
		}

		private void advancedButton_Leave(object sender, EventArgs e)
		{
			if (this.advancedButton.BackgroundImage == this.searchHover)
			{
				this.advancedButton.BackgroundImage = this.searchEnabled;
			}
		}

		private void advancedButton_MouseEnter(object sender, EventArgs e)
		{
			if (this.advancedButton.BackgroundImage == this.searchEnabled)
			{
				this.advancedButton.BackgroundImage = this.searchHover;
			}
		}

		private void advancedButton_MouseLeave(object sender, EventArgs e)
		{
			if (this.advancedButton.BackgroundImage == this.searchHover)
			{
				this.advancedButton.BackgroundImage = this.searchEnabled;
			}
		}

		private void advancedButton_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.advancedButton.BackgroundImage == this.searchHover)
			{
				this.advancedButton.BackgroundImage = this.searchPressed;
			}
		}

		private void advancedButton_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.advancedButton.BackgroundImage == this.searchPressed)
			{
				this.advancedButton.BackgroundImage = this.searchEnabled;
			}
		}

        #endregion


		/// <summary>
		/// On an Enter while searchFocus is false, the flag is set and focus moves to button1 and
		/// back to the input. An Enter raised by that reselect finds the flag set and skips the
		/// block. The time is recorded for searchInput_MouseClick, and the flag is cleared on every
		/// exit.
		/// </summary>
		private void searchInput_Enter(object sender, EventArgs e)
		{
			if(this.searchFocus == false)
			{
				this.searchFocus = true;
				this.button1.Select();
				this.SoundexInputBox.Select();
				this.focused = DateTime.Now;
			}
			else
			{ }
			this.searchFocus = false; 
		}

		/// <summary>
		/// A click within one second of that recorded Enter repeats the reselect. Resetting focused
		/// to MinValue makes only the first such click act.
		/// </summary>
		private void searchInput_MouseClick(object sender, MouseEventArgs e)
		{
			if ((DateTime.Now - this.focused) < new TimeSpan(0, 0, 1))
			{
				this.searchFocus = true;
				this.button1.Select();
				this.SoundexInputBox.Select();
				this.focused = DateTime.MinValue;
			}
			else
			{ }
		}
	}
}
