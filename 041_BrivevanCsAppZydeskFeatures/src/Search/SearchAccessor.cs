/*
 * Selects rows in a user grid from search text, and starts auto-searches from a dial field. When
 * the grid's collection changes and the grid clears its selection on update, the search text is
 * read and cleaned of filter parameters. If the text looks like a phone number, the matching row
 * and column are selected. Dial-field numbers arm a one-shot timer that pushes the number into the
 * search form as an auto-search, after moving the group tree to its root and remembering the
 * previous node so clearing the search can restore it. dialFieldText, selectedNode, rootNode and
 * lastAutosearch carry state between these paths, and form or grid work is marshalled onto the UI
 * thread.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Search.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Search {
    using User = Brivevan.Cs.Mod.User.User;
  public class SearchAccessor {
    private const string logId = "SearchAccessor";
    private Search searchform;
    private GroupTreeAllSectionProvider groupdisplay;
    private IGant<User> gantt;
    private string autosearch;
    /// <summary>
    /// Starts at DateTime.MinValue so AutoSearchInUse is false until the first BeginAllSearch
    /// stamps it.
    /// </summary>
    private DateTime lastAutosearch;

    private SearchConfig searchConfig;
    private StringFormatter.Config.Config formatterconfig;
    /// <summary>
    /// Created without a SynchronizingObject, so Elapsed runs on a thread-pool thread, which is why
    /// BeginAllSearch marshals to the form.
    /// </summary>
    private System.Timers.Timer startSearchTimer;
    private LanguageConfig langconf;

    public event EventHandler DialfieldCleared;

    public SearchHandler SearchHandler {
      get { return searchform.SearchHandler; }
    }

    public string SearchString {
      get { return searchform.SoundexInputBox.Text; }
    }

    /// <summary>
    /// Subscribes to the grid's CollectionChanged and the form's SearchFieldCleared, and sets the
    /// timer to fire once, 200 ms after each Start, unless Stop comes first.
    /// </summary>
    public SearchAccessor(Search form, GroupTreeAllSectionProvider groupdisplay, IGant<User> gantt, LanguageConfig langconf, SearchConfig searchConfig, StringFormatter.Config.Config formatterconfig) {
      this.searchform = form;
      this.groupdisplay = groupdisplay;
      this.gantt = gantt;
      this.searchConfig = searchConfig;
      this.formatterconfig = formatterconfig;

      this.gantt.Grid.CollectionChanged += Grid_CollectionChanged;

      autosearch = langconf.EntryString(LanguageIdentifiers.search_autosearch);
      lastAutosearch = DateTime.MinValue;
      this.langconf = langconf;

      searchform.SearchFieldCleared += searchform_SearchFieldCleared;

      startSearchTimer = new System.Timers.Timer();
      startSearchTimer.Interval = 200;
      startSearchTimer.AutoReset = false;
      startSearchTimer.Elapsed += startSearchTimer_Elapsed;
    }
    

    /// <summary>
    /// Re-runs the number lookup only when the grid clears its selection on a source update, so the
    /// match is selected again after a refresh.
    /// </summary>
    void Grid_CollectionChanged(object sender, EventArgs e){
      if(Log.EnableExtendedLog) Log.LogOkLowLevel(logId, String.Format("Grid_CollectionChanged. ClearSelectedOnSourceUpdate = {0}", gantt.Grid.ClearSelectedOnSourceUpdate));
      if(gantt.Grid.ClearSelectedOnSourceUpdate) { BeginPickFirst(); }
    }

    /// <summary>
    /// Returns the grid row of the first user matching the number, or -1, with the matched column
    /// in columnId (empty when none). Only visible columns are checked, and column order sets
    /// priority within a user. Numbers no longer than InternalLength without a leading "+" are
    /// first matched exactly on office and short numbers. Failing that, "+" numbers are
    /// prefix-matched on four columns and all others are substring-matched.
    /// </summary>
    private int GetGanttIx(string phonemumber, out string columnId){
      columnId = "";
      int ix = -1;
      int i = 0;
      bool foundit = false;
      if(phonemumber.Length <= formatterconfig.InternalLength && ! phonemumber.StartsWith("+")) {
        while(i < gantt.Source.Collection.Count()) {
          if(gantt.Grid.ColumnVisible("gantcolumnuser_officephone") && gantt.Source.Collection.ElementAt(i).OfficePhonenumber == phonemumber) { columnId = "officephone"; foundit = true; break; }
          if(gantt.Grid.ColumnVisible("gantcolumnuser_shortphonenumber") && gantt.Source.Collection.ElementAt(i).ShortPhonenumber == phonemumber) { columnId = "shortphonenumber"; foundit = true; break; }
          i++;
        }
      }
      if(!foundit) {
        if(phonemumber.StartsWith("+")) {
          i = 0;
          while(i < gantt.Source.Collection.Count()){
            if(gantt.Grid.ColumnVisible("gantcolumnuser_officephone") && gantt.Source.Collection.ElementAt(i).OfficePhonenumber.StartsWith(phonemumber)) { columnId = "officephone"; foundit = true; break; }
            if(gantt.Grid.ColumnVisible("gantcolumnuser_shortphonenumber") && gantt.Source.Collection.ElementAt(i).ShortPhonenumber.StartsWith(phonemumber)) { columnId = "shortphonenumber"; foundit = true; break; }
            if(gantt.Grid.ColumnVisible("gantcolumnuser_mobilephone") && gantt.Source.Collection.ElementAt(i).MobilePhonenumber.StartsWith(phonemumber)) { columnId = "mobilephone"; foundit = true; break; }
            if(gantt.Grid.ColumnVisible("gantcolumnuser_lyncnumber") && gantt.Source.Collection.ElementAt(i).LyncNumber.StartsWith(phonemumber)) { columnId = "lyncphone"; foundit = true; break; }
            i++;
          }
        } else {
          i = 0;
          while(i < gantt.Source.Collection.Count()){
            if(gantt.Grid.ColumnVisible("gantcolumnuser_officephone") && gantt.Source.Collection.ElementAt(i).OfficePhonenumber.Contains(phonemumber)) { columnId = "officephone"; foundit = true; break; }
            if(gantt.Grid.ColumnVisible("gantcolumnuser_shortphonenumber") && gantt.Source.Collection.ElementAt(i).ShortPhonenumber.Contains(phonemumber)) { columnId = "shortphonenumber"; foundit = true; break; }
            if(gantt.Grid.ColumnVisible("gantcolumnuser_mobilephone") && gantt.Source.Collection.ElementAt(i).MobilePhonenumber.Contains(phonemumber)) { columnId = "mobilephone"; foundit = true; break; }
            if(gantt.Grid.ColumnVisible("gantcolumnuser_lyncnumber") && gantt.Source.Collection.ElementAt(i).LyncNumber.Contains(phonemumber)) { columnId = "lyncphone"; foundit = true; break; }
            i++;
          }
        }
      }

      // Locked rows come first in the grid: a locked user gets its position among them, otherwise
      // j equals the locked count, e.g. 2 locked rows and source index 5 give row 7.
      if(foundit) {
        int j = 0;
        string userDisplayName = gantt.Source.Collection.ElementAt(i).DisplayName;
        foreach(var v in gantt.Grid.Locked) {
          if(v.DisplayName == userDisplayName) { break; }
          j++;
        }

        if(j < gantt.Grid.Locked.Count()) {
          ix = j;
        } else {
          ix = i + j;
        }
      }
      return ix;
    }

    /// <summary>
    /// Needs at least two characters: a digit, "+" or space first, then only digits and spaces, so
    /// "+45 12" matches and "12-34" does not.
    /// </summary>
    private bool IsPhoneNumber(string s){
      if(s == "+") return false;
      Regex REphone = new Regex(@"^[0-9+ ][0-9 ]+$");
      return REphone.IsMatch(s);
    }

    delegate void SetGridSelectionDelegate(int index, string columnId);
    /// <summary>
    /// Re-posts itself to the grid's thread when needed. A valid index and column select, scroll to
    /// and highlight that cell, and any failure is only logged. A negative index or empty column
    /// clears the selection instead.
    /// </summary>
    private void SetGridSelection(int index, string columnId){
      Log.LogOkLowLevel(logId, String.Format("SetGridSelection start, index = {0}, columnId = {1}", index, columnId));
      if(gantt.Grid.InvokeRequired){
        gantt.Grid.BeginInvoke(new SetGridSelectionDelegate(SetGridSelection), index, columnId);
      } else {
        if(!String.IsNullOrEmpty(columnId) && !(index < 0)) {
          try {
            gantt.Grid.SelectSingle(index);
            gantt.Grid.ScrollTo(index);
            gantt.OnSelectColumn(columnId);
          } catch(Exception ex){
            Log.LogExceptionLowLevel(logId, "SetGridSelection error: ", ex);
          }
        } else {
          gantt.Grid.UnselectAll();
        }
      }
    }

    private void DoNumLookup(string s){
      Log.LogOkLowLevel(logId, "DoNumLookup start. Number = " + s);
      string columnId;
      int ix = GetGanttIx(s, out columnId);
      Log.LogOkLowLevel(logId, String.Format("DoNumLookup GetGanttIx: Number = {0}, found in gantt row = {1}, column = {2}", s, ix, columnId));
      SetGridSelection(ix, columnId);
    }

    /// <summary>
    /// Uses a blocking Invoke, unlike the other BeginInvoke calls, because the caller needs the
    /// text back. Any failure yields "", which BeginPickFirst treats as no search.
    /// </summary>
    private string GetSoundexInputBoxText() {
      string s;
      try {
        if(searchform.InvokeRequired){
          s = (string)searchform.Invoke(new Func<string> (() => GetSoundexInputBoxText()));
        } else {
          s = searchform.SoundexInputBox.Text;
        }
      } catch(Exception ex){
        Log.LogExceptionLowLevel(logId, "GetSoundexInputBoxText error:", ex);
        s = "";
      }
      return s;
    }

    /// <summary>
    /// Can run on a non-UI thread from CollectionChanged, hence the marshalled read of the input
    /// box. Nothing happens for an empty box.
    /// </summary>
    private void BeginPickFirst() {
      if(Log.EnableExtendedLog) Log.LogOkLowLevel(logId, "BeginPickFirst start");
      string alias = GetSoundexInputBoxText();

      if(alias.Length > 0) {
        string s = searchform.ConvertAlias(alias);
        // When the box shows the bracketed auto-search label, the real auto-search string stands
        // behind it.
        if(s == "[" + autosearch + "]") {
          s = searchform.AutoSearchString;
        }

        // Søgestrenge fra filteret kan stå sammen med søgestrenge-params som skal strippes ud: ($$:ac16, $$:ad6, $$:aoe)
        string dialogfilter = ":ac" + 16.ToString(); 
        string dialcntfilter = ":ad" + 6.ToString();
        string opnrfilter = ":aoe";
        string m = ":" + 19.ToString();
        string em = m + "e"; // ekstern mobil nr

        if(s.Contains(dialogfilter)) s = s.Replace(dialogfilter, "").Trim();
        if(s.Contains(dialcntfilter)) s = s.Replace(dialcntfilter, "").Trim();
        if(s.Contains(opnrfilter)) s = s.Replace(opnrfilter, "").Trim();
        // em is m with an extra "e", so em must be tried first; removing m first would leave a
        // stray "e" behind. Only one of the two is removed.
        if(s.Contains(em)) s = s.Replace(em, ""); 
        else if(s.Contains(m)) s = s.Replace(m, "");

        // The cleaned search text wins when it looks like a phone number. Otherwise a pending
        // dial-field number is looked up instead.
        if(searchConfig.NumberLookup.UseNumberLookup && IsPhoneNumber(s)) {
          DoNumLookup(s.Replace(" ", ""));
        } else if(searchConfig.NumberLookup.UseNumberLookup && !string.IsNullOrEmpty(dialFieldText.Trim())) {
          DoNumLookup(dialFieldText.Trim());
        }
      }
      if(Log.EnableExtendedLog) Log.LogOkLowLevel(logId, "BeginPickFirst end");
    }

    /// <summary>
    /// Empty dial text means the field was cleared after Start, so no search runs.
    /// </summary>
    private void startSearchTimer_Elapsed(object sender, ElapsedEventArgs e){
      if(!string.IsNullOrEmpty(dialFieldText)) {
        BeginAllSearch(dialFieldText);
      }
    }

    /// <summary>
    /// A phone-like number is stored with spaces removed and the timer is armed. Anything else
    /// stops the timer, and only when a number was pending does it clear the text and the search
    /// and raise DialfieldCleared, so repeated non-numbers raise it once.
    /// </summary>
    public void SearchNumberFromDialField(string s){
      if(searchConfig.NumberLookup.SearchOnDialField && IsPhoneNumber(s)){
        dialFieldText = s.Replace(" ","");
        startSearchTimer.Start();
      } else {
        startSearchTimer.Stop();
        if(!String.IsNullOrEmpty(dialFieldText)) {
          dialFieldText = "";
          searchform.ClearSearch();
          if(DialfieldCleared != null) { DialfieldCleared(this, EventArgs.Empty); }
        }
      }
    }

    private delegate void SearchDelegate<TArg>(TArg arg);

    /// <summary>
    /// The last phone-like dial-field input without spaces, or "" when none is pending.
    /// </summary>
    string dialFieldText = "";
    /// <summary>
    /// Group node chosen before the tree was moved to its root, or "" once restored.
    /// </summary>
    string selectedNode = "";
    string rootNode = "";


    /// <summary>
    /// Commas and spaces would clash with the separators used in BuildAOESearchString, e.g. "Sales,
    /// North" becomes "Sales__North".
    /// </summary>
    private string ReplaceAndOr(string s) {
      return s.Replace(',', '_').Replace(' ', '_');
    }

    /// <summary>
    /// Builds one substring clause per identifier that is Usr_Company, Usr_Department or Usr_Office
    /// and has a non-empty value on the user. Clauses are joined with commas and prefixed with
    /// AOEString and a space. With a null user or no clauses, s is empty and the result is false.
    /// </summary>
    public bool BuildAOESearchString(out string s, User user, params SearchIdentifiers[] identifiers) {
      StringBuilder b = new StringBuilder();

      if(user != null) {
        foreach(SearchIdentifiers identifier in identifiers) {
          string val;
          switch(identifier) {
            case SearchIdentifiers.Usr_Company:
              if(String.IsNullOrEmpty(user.Company)) continue;
              val = ReplaceAndOr(user.Company);
              break;
            case SearchIdentifiers.Usr_Department:
              if(String.IsNullOrEmpty(user.Department)) continue;
              val = ReplaceAndOr(user.Department);
              break;
            case SearchIdentifiers.Usr_Office:
              if(String.IsNullOrEmpty(user.Office)) continue;
              val = ReplaceAndOr(user.Office);
              break;
            default:
              continue;
          }

          if(b.Length > 0) b.Append(',');
          b.Append(SearchHandler.CalcSearchString(identifier, SearchFlags.Substring, SearchHandler.EscapeChars(val)));
        }

        if(b.Length > 0) {
          s = String.Format("{0} {1}", SearchHandler.AOEString, b.ToString());
          return true;
        }
      }
      s = string.Empty;
      return false;
    }

    /// <summary>
    /// When a clear is asked for within 5 s of an auto-search, the call is dropped so the
    /// auto-search text stays.
    /// </summary>
    public void BeginClickAllSection(bool clearsearch) {
      if(clearsearch && AutoSearchInUse()) {
        Log.LogWarningLowLevel(logId, "BeginClickAllSection: AutoSearch in use, Search field not cleared");
      } else if(searchform.InvokeRequired) {
        searchform.BeginInvoke(new SearchDelegate<bool>(BeginClickAllSection), clearsearch);
      } else {
        // Single mode is set while the root is clicked, and Multi mode afterwards.
        gantt.Source.Mode = GridSourceCollectionMode.Single; 

       // The current node is saved only when it is not the root, so a second call does not
       // overwrite the user's node with the root.
       if(groupdisplay.CurrentNode() != rootNode) {
         selectedNode = groupdisplay.CurrentNode();
         Log.LogOkLowLevel(logId, String.Format("BeginClickAllSection: selectedNode = {0}, clearsearch = {1}", selectedNode, clearsearch));
       }

        groupdisplay.ClickRoot();
        rootNode = groupdisplay.CurrentNode();
        Log.LogOkLowLevel(logId, String.Format("BeginClickAllSection: rootNode = {0}, clearsearch = {1}", rootNode, clearsearch));

        gantt.Source.Mode = GridSourceCollectionMode.Multi;
        if(clearsearch) {
          searchform.ClearSearch();
          Log.LogOkLowLevel(logId, "BeginClickAllSection: Search field cleared");
        }
      }
    }

    /// <summary>
    /// Restores the saved node only if the tree still sits on the root. The saved node is then
    /// cleared so the restore happens once.
    /// </summary>
    public void RestoreSelection() {
      if(groupdisplay.CurrentNode() == rootNode && selectedNode != "") {
        Log.LogOkLowLevel(logId, String.Format("RestoreSelection (restored): selectedNode = {0}, rootNode = {1}, currentNode = {2}", selectedNode, rootNode, groupdisplay.CurrentNode()));
        groupdisplay.RestoreSelection(selectedNode);
        selectedNode = "";
      }
      Log.LogOkLowLevel(logId, String.Format("RestoreSelection (not restored): selectedNode = {0}, rootNode = {1}, currentNode = {2}", selectedNode, rootNode, groupdisplay.CurrentNode()));
    }

    private void searchform_SearchFieldCleared(object sender, EventArgs e) {
      RestoreSelection();
    }

    /// <summary>
    /// True for 5000 ms after the last BeginAllSearch.
    /// </summary>
    private bool AutoSearchInUse() {
      return (DateTime.Now-lastAutosearch).TotalMilliseconds < 5000;
    }

    public void SelectCurrentDate(bool selectcurrentdate) {
      if(searchform.InvokeRequired) {
        searchform.BeginInvoke(new SearchDelegate<bool>(SelectCurrentDate), selectcurrentdate);
      } else {
        if(selectcurrentdate) {
          gantt.SelCurrentDate();
        }
      }
    }

    /// <summary>
    /// Moves the tree to its root without clearing the search, then puts s into the form as the
    /// auto-search text with the localized message. The timestamp then blocks clearing calls to
    /// BeginClickAllSection for 5 s.
    /// </summary>
    public void BeginAllSearch(string s){
      if(searchform.InvokeRequired){
        searchform.BeginInvoke(new SearchDelegate<string>(BeginAllSearch), s);
      } else {
        using(ZyLock.Lock(lastAutosearch, "BeginAllSearch")) {
          Log.LogOkLowLevel(logId, "BeginAllSearch: prepare autosearch");
          BeginClickAllSection(false);
          Log.LogOkLowLevel(logId, "BeginAllSearch: autosearch start on " + s);

          searchform.AutoSearchString = s;
          searchform.SoundexInputBox.SetAutoSearchText = s;
          searchform.Message = autosearch;
          lastAutosearch = DateTime.Now;
          Log.LogOkLowLevel(logId, "BeginAllSearch: autosearch stop");
        }
      }
    }
  }
}
