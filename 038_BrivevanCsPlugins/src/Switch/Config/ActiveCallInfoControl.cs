/*
 * Runs a WinForms settings panel in which the user picks which categories of caller information an
 * active call shows, which fields appear within each category, and in what order. The constructor
 * builds one shared SettingsObject per ActiveCallInfoTypes value and a fixed list of offered items
 * per box. Deserialize parses a saved string into per-category name lists, and FillCheckListBox
 * turns those into checked rows followed by the unchecked remainder. Serialize writes the boxes
 * back as "Name{field;field},Name{...}", while FieldsChecked returns a variant limited to checked
 * categories that is computed only during Deserialize. ItemCheck handlers keep the red "category
 * not chosen" labels and the shared category list in step, keep the callback, forwarding and
 * unified presence categories forced on, and warn when the caller number is removed from both
 * Person and Misc.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Plugins.Switch.Config {
    /// <summary>
    /// Holds one category box and five field boxes (person, company, notes, queue, misc), each with
    /// up and down buttons. Items in every box are the SettingsObject instances held in itemMap, so
    /// one object can sit in several boxes at once; country, for example, is offered in the Person,
    /// Company and Misc boxes.
    /// </summary>
    public class ActiveCallInfoControl : UserControl {

        /// <summary>
        /// One SettingsObject per enum value, carrying the localised display text. Lookups like
        /// itemMap[ActiveCallInfoTypes.number] are the only way rows are created, which is what
        /// lets Items.Contains and IndexOf find a row by the same instance.
        /// </summary>
        private Dictionary<ActiveCallInfoTypes, SettingsObject> itemMap = null;
        /// <summary>
        /// Reverse of itemMap keyed by the enum name, for example "queuename", which is exactly the
        /// text that AppendList writes and Deserialize reads back.
        /// </summary>
        private Dictionary<string, ActiveCallInfoTypes> typeMap = null;

        /// <summary>
        /// Category names from the saved string, in saved order. UpdateCategories also adds and
        /// removes names here when the user ticks a category, so it doubles as the record of which
        /// categories are currently chosen.
        /// </summary>
        private List<string> category = new List<string>();
        /// <summary>
        /// Field names parsed from the Person section; this list and the next four are filled by
        /// Deserialize and read only by FillCheckListBox.
        /// </summary>
        private List<string> personInfo = new List<string>();
        private List<string> companyInfo = new List<string>();
        private List<string> notesInfo = new List<string>();
        private List<string> queueInfo = new List<string>();
        private List<string> miscInfo = new List<string>();
        /// <summary>
        /// Fixed offer order for each box. FillCheckListBox appends whichever of these are not
        /// already present as unchecked rows after the saved ones.
        /// </summary>
        private List<SettingsObject> categoryTokens = null;
        private List<SettingsObject> personalTokens = null;
        private List<SettingsObject> companyTokens = null;
        private List<SettingsObject> notesTokens = null;
        private List<SettingsObject> queueTokens = null;
        private List<SettingsObject> miscTokens = null;

        /// <summary>
        /// Enum names of the categories that must stay on (callback, forward, unifiedpresence).
        /// These are shown as Indeterminate rows, which still count in CheckedItems and are
        /// therefore always serialized.
        /// </summary>
        List<string> requiredCategorize = new List<string>();

        /// <summary>
        /// Last string produced by Serialize or passed to Deserialize.
        /// </summary>
        private string settings = "";
        /// <summary>
        /// Tag passed to the log call in RequiredCategorize.
        /// </summary>
        private string logid = "Active Calls";
        /// <summary>
        /// Localised warning text shown by MdiMessageBox when Number is unchecked in Person or Misc
        /// and is not checked in the other box.
        /// </summary>
        private string numberWaring;
        /// <summary>
        /// Result of GenerateActiveCallSettings, returned by FieldsChecked.
        /// </summary>
        private string activecallsettings;

        private IContainer components = null;
        private CheckedListBox personCheckListBox;
        private CheckedListBox companyCheckListBox;
        private CheckedListBox notesCheckListBox;
        private CheckedListBox queueCheckListBox;
        private Label personLabel;
        private Label companyLabel;
        private Label notesLabel;
        private Label queueLabel;
        private Button personUpButton;
        private Button personDownButton;
        private Button companyDownButton;
        private Button companyUpButton;
        private Button notesDownButton;
        private Button notesUpButton;
        private Button queueDownButton;
        private Button queueUpButton;
        private GroupBox activeCallGroupBox;
        private Button categoryDownButton;
        private Button categoryUpButton;
        private Label categoryLabel;
        private CheckedListBox categoryCheckListBox;
        private Button miscDownButton;
        private Button miscUpButton;
        private Label miscLabel;
        private CheckedListBox miscCheckListBox;
        private Label queueCategoryNotChosen;
        private Label companyCategoryNotChosen;
        private Label miscCategoryNotChosen;
        private Label notesCategoryNotChosen;
        private Label personCategoryNotChosen;

        /// <summary>
        /// The order of these calls matters. Controls must exist before InitCheckListbox and
        /// Localize use them, itemMap must be built before BuildLists and the requiredCategorize
        /// lookups index into it, and none of the boxes is filled until Deserialize runs.
        /// </summary>
        public ActiveCallInfoControl(LanguageConfig langconf) {
            // Creates controls and wires only the button Click events. ItemCheck handlers are
            // attached later, by FillCheckListBox.
            InitializeComponent();                      //initialise controls from designer
            InitCheckListbox();                         //Let the listboxes check an item when it is clicked
            BuildItemMap(langconf);                     //Build itemMap containing the visible strings and its corresponding enum
            BuildLists();                               //Build lists containing all fields that can be checked
            Localize(langconf);                         //Localisation of strings
            // Type.ToString() gives the enum name, so these entries match the keys of typeMap and
            // the names stored in the category list.
            requiredCategorize.Add(itemMap[ActiveCallInfoTypes.callback].Type.ToString());
            requiredCategorize.Add(itemMap[ActiveCallInfoTypes.forward].Type.ToString());
            requiredCategorize.Add(itemMap[ActiveCallInfoTypes.unifiedpresence].Type.ToString());
        }

        /// <summary>
        /// Sets control captions and the number warning from the language configuration, falling
        /// back to the English text given in each call.
        /// </summary>
        protected void Localize(LanguageConfig langconf) {
            //Localisations from langeconf will be returned, or use fallback string
            activeCallGroupBox.Text = langconf.EntryString(LanguageIdentifiers.activecallinformation, "Active Call Information");
            // The category label uses its own language key but shares the group box's fallback
            // text.
            categoryLabel.Text = langconf.EntryString(LanguageIdentifiers.activecallcategories, "Active Call Information");
            personLabel.Text = langconf.EntryString(LanguageIdentifiers.activecallpeople, "Person");
            companyLabel.Text = langconf.EntryString( LanguageIdentifiers.activecallcompany, "Company");
            notesLabel.Text = langconf.EntryString(LanguageIdentifiers.activecallnotes, "Notes");
            queueLabel.Text = langconf.EntryString(LanguageIdentifiers.activecallqueue, "Queue");
            miscLabel.Text = langconf.EntryString(LanguageIdentifiers.activecallmisc, "Miscellaneous");
            personCategoryNotChosen.Text = langconf.EntryString(LanguageIdentifiers.activecategorynotchosen, "(Category not chosen!)");
            companyCategoryNotChosen.Text = langconf.EntryString(LanguageIdentifiers.activecategorynotchosen, "(Category not chosen!)");
            notesCategoryNotChosen.Text = langconf.EntryString(LanguageIdentifiers.activecategorynotchosen, "(Category not chosen!)");
            queueCategoryNotChosen.Text = langconf.EntryString(LanguageIdentifiers.activecategorynotchosen, "(Category not chosen!)");
            miscCategoryNotChosen.Text = langconf.EntryString(LanguageIdentifiers.activecategorynotchosen, "(Category not chosen!)");
            numberWaring = langconf.EntryString(LanguageIdentifiers.activecallnumberwarning, "You have removed the caller phone number from call information!");
        }

        /// <summary>
        /// Registers seven category entries and twenty field entries. There is no separate company
        /// category entry: the Company category row and the Company field row are the same object.
        /// Dictionary.Add throws on a duplicate key, so each enum value may appear only once.
        /// </summary>
        protected void BuildItemMap(LanguageConfig langconf) {
            //The purpose of this method is for each visible string for the different token choises for an easy reference

            //First add enums for categories
            itemMap = new Dictionary<ActiveCallInfoTypes, SettingsObject>();
            itemMap.Add(ActiveCallInfoTypes.person, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallpeople, "Person"), ActiveCallInfoTypes.person));
            itemMap.Add(ActiveCallInfoTypes.notes, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallnotes, "Notes"), ActiveCallInfoTypes.notes));
            itemMap.Add(ActiveCallInfoTypes.queue, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallqueue, "Queue"), ActiveCallInfoTypes.queue));
            itemMap.Add(ActiveCallInfoTypes.miscellaneous, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallmisc, "Miscellaneous"), ActiveCallInfoTypes.miscellaneous));
            itemMap.Add(ActiveCallInfoTypes.callback, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallback, "Callback Information"), ActiveCallInfoTypes.callback));
            itemMap.Add(ActiveCallInfoTypes.forward, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activeforwarding, "Forwarding Information"), ActiveCallInfoTypes.forward));
            itemMap.Add(ActiveCallInfoTypes.unifiedpresence, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activeunifiedpresence, "Unified Presence"), ActiveCallInfoTypes.unifiedpresence));
            //Then tokens that belongs to the different categories
            itemMap.Add(ActiveCallInfoTypes.name, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallnames, "Name"), ActiveCallInfoTypes.name));
            // Number is also the item whose removal triggers numberWaring in personSettingsChanged
            // and miscSettingsChanged.
            itemMap.Add(ActiveCallInfoTypes.number, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallnumber, "Number"), ActiveCallInfoTypes.number));
            itemMap.Add(ActiveCallInfoTypes.email, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallemail, "Email"), ActiveCallInfoTypes.email));
            itemMap.Add(ActiveCallInfoTypes.phonetype, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallphonetype, "Phone Type"), ActiveCallInfoTypes.phonetype));
            itemMap.Add(ActiveCallInfoTypes.country, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallcountry, "Country"), ActiveCallInfoTypes.country));
            itemMap.Add(ActiveCallInfoTypes.city, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallcity, "City"), ActiveCallInfoTypes.city));
            itemMap.Add(ActiveCallInfoTypes.postalcode, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallpostalcode, "Postal Code"), ActiveCallInfoTypes.postalcode));
            itemMap.Add(ActiveCallInfoTypes.street, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallstreet, "Street Name"), ActiveCallInfoTypes.street));
            itemMap.Add(ActiveCallInfoTypes.company, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallcompany, "Company"), ActiveCallInfoTypes.company));
            itemMap.Add(ActiveCallInfoTypes.orginization, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallorginization, "Organization"), ActiveCallInfoTypes.orginization));
            itemMap.Add(ActiveCallInfoTypes.department, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecalldepartment, "Department"), ActiveCallInfoTypes.department));
            itemMap.Add(ActiveCallInfoTypes.title, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecalltitle, "Title"), ActiveCallInfoTypes.title));
            itemMap.Add(ActiveCallInfoTypes.info, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallinfo, "Info"), ActiveCallInfoTypes.info));
            itemMap.Add(ActiveCallInfoTypes.ivrdigits, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallivrdigits, "IVR Digits"), ActiveCallInfoTypes.ivrdigits));
            itemMap.Add(ActiveCallInfoTypes.priority, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallpriority, "Priority"), ActiveCallInfoTypes.priority));
            itemMap.Add(ActiveCallInfoTypes.custid, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallcustid, "Customer ID"), ActiveCallInfoTypes.custid));
            itemMap.Add(ActiveCallInfoTypes.custsegname, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallcustsegname, "Customer Segment Name"), ActiveCallInfoTypes.custsegname));
            itemMap.Add(ActiveCallInfoTypes.queuecolor, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallqueuecolor, "Queue Color"), ActiveCallInfoTypes.queuecolor));
            itemMap.Add(ActiveCallInfoTypes.queuename, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallqueuename, "Queue Name"), ActiveCallInfoTypes.queuename));
            itemMap.Add(ActiveCallInfoTypes.queuetime, new SettingsObject(langconf.EntryString(LanguageIdentifiers.activecallqueuetime, "Queue Time"), ActiveCallInfoTypes.queuetime));

            //Build the reverse map for faster reference when saving and reading the settings
            typeMap = new Dictionary<string, ActiveCallInfoTypes>();    //Reference of one string to its type
            // Keys come from the enum's ToString, so after this loop typeMap["person"] returns
            // ActiveCallInfoTypes.person.
            foreach (ActiveCallInfoTypes t in itemMap.Keys) {
                typeMap.Add(t.ToString(), t);
            }
        }

        /// <summary>
        /// Defines the default order shown in each box. These lists only add entries taken from
        /// itemMap, so a value missing from itemMap would throw KeyNotFoundException here.
        /// </summary>
        protected void BuildLists() {
            //Build up the lists in order in the settings dialog
            //Category
            categoryTokens = new List<SettingsObject>();
            // This list has eight entries, including the three required categories. The company
            // entry is the Company field object described at BuildItemMap.
            categoryTokens.Add(itemMap[ActiveCallInfoTypes.person]);
            categoryTokens.Add(itemMap[ActiveCallInfoTypes.company]);
            categoryTokens.Add(itemMap[ActiveCallInfoTypes.notes]);
            categoryTokens.Add(itemMap[ActiveCallInfoTypes.queue]);
            categoryTokens.Add(itemMap[ActiveCallInfoTypes.miscellaneous]);
            categoryTokens.Add(itemMap[ActiveCallInfoTypes.callback]);
            categoryTokens.Add(itemMap[ActiveCallInfoTypes.forward]);
            categoryTokens.Add(itemMap[ActiveCallInfoTypes.unifiedpresence]);
            //People
            personalTokens = new List<SettingsObject>();
            personalTokens.Add(itemMap[ActiveCallInfoTypes.name]);
            personalTokens.Add(itemMap[ActiveCallInfoTypes.number]);
            personalTokens.Add(itemMap[ActiveCallInfoTypes.email]);
            personalTokens.Add(itemMap[ActiveCallInfoTypes.phonetype]);
            personalTokens.Add(itemMap[ActiveCallInfoTypes.country]);
            personalTokens.Add(itemMap[ActiveCallInfoTypes.city]);
            personalTokens.Add(itemMap[ActiveCallInfoTypes.postalcode]);
            personalTokens.Add(itemMap[ActiveCallInfoTypes.street]);
            //Company
            companyTokens = new List<SettingsObject>();
            companyTokens.Add(itemMap[ActiveCallInfoTypes.title]);
            companyTokens.Add(itemMap[ActiveCallInfoTypes.company]);
            companyTokens.Add(itemMap[ActiveCallInfoTypes.department]);
            companyTokens.Add(itemMap[ActiveCallInfoTypes.orginization]);
            companyTokens.Add(itemMap[ActiveCallInfoTypes.country]);
            companyTokens.Add(itemMap[ActiveCallInfoTypes.city]);
            companyTokens.Add(itemMap[ActiveCallInfoTypes.postalcode]);
            companyTokens.Add(itemMap[ActiveCallInfoTypes.street]);
            //Notes
            notesTokens = new List<SettingsObject>();
            notesTokens.Add(itemMap[ActiveCallInfoTypes.info]);
            notesTokens.Add(itemMap[ActiveCallInfoTypes.ivrdigits]);
            notesTokens.Add(itemMap[ActiveCallInfoTypes.priority]);
            notesTokens.Add(itemMap[ActiveCallInfoTypes.custid]);
            notesTokens.Add(itemMap[ActiveCallInfoTypes.custsegname]);
            //Queue
            queueTokens = new List<SettingsObject>();
            queueTokens.Add(itemMap[ActiveCallInfoTypes.queuecolor]);
            queueTokens.Add(itemMap[ActiveCallInfoTypes.queuename]);
            queueTokens.Add(itemMap[ActiveCallInfoTypes.queuetime]);
            //Misc
            miscTokens = new List<SettingsObject>();
            // Misc offers all twenty field entries, combining every person, company, notes and
            // queue field.
            miscTokens.Add(itemMap[ActiveCallInfoTypes.name]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.number]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.email]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.phonetype]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.country]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.city]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.postalcode]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.street]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.company]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.orginization]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.department]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.title]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.info]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.ivrdigits]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.priority]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.custid]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.custsegname]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.queuecolor]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.queuename]);
            miscTokens.Add(itemMap[ActiveCallInfoTypes.queuetime]);
        }

        /// <summary>
        /// With CheckOnClick set, one click toggles the box, and that click raises ItemCheck.
        /// Otherwise the first click would only select the row.
        /// </summary>
        private void InitCheckListbox () {
            //Sets the property to be checked when clicked
            categoryCheckListBox.CheckOnClick = true;
            personCheckListBox.CheckOnClick = true;
            companyCheckListBox.CheckOnClick = true;
            notesCheckListBox.CheckOnClick = true;
            queueCheckListBox.CheckOnClick = true;
            miscCheckListBox.CheckOnClick = true;
        }

        /// <summary>
        /// Returns the live CheckedItems of the category box, in row order. WinForms counts
        /// Indeterminate rows as checked, so the required categories are included. The five
        /// properties below do the same for their boxes.
        /// </summary>
        public CheckedListBox.CheckedItemCollection Category {
            get {
                return categoryCheckListBox.CheckedItems;
            }
        }
        public CheckedListBox.CheckedItemCollection Person {
            get {
                return personCheckListBox.CheckedItems;
            }
        }
        public CheckedListBox.CheckedItemCollection Company {
            get {
                return companyCheckListBox.CheckedItems;
            }
        }
        public CheckedListBox.CheckedItemCollection Notes {
            get {
                return notesCheckListBox.CheckedItems;
            }
        }
        public CheckedListBox.CheckedItemCollection Queue {
            get {
                return queueCheckListBox.CheckedItems;
            }
        }
        public CheckedListBox.CheckedItemCollection Misc {
            get {
                return miscCheckListBox.CheckedItems;
            }
        }

        /// <summary>
        /// Writes the enum names of the given checked items joined by ';'. For example, Name and
        /// Number checked in that order give "name;number". An empty collection appends nothing.
        /// </summary>
        private void AppendList(CheckedListBox.CheckedItemCollection collection, StringBuilder sb) {
            //Append chosen categorys in formated string to be able to decipher in the deserialize method
            bool first = true;
            foreach (object o in collection) {
                SettingsObject s = (SettingsObject)o;
                // The flag puts a separator only between items, never before the first one.
                if (!first) {
                    sb.Append(";");
                }
                // Appending the enum writes its name, which is the key form that typeMap expects
                // on the way back in.
                sb.Append(s.Type);
                first = false;
            }
        }

        /// <summary>
        /// Walks every row of the category box, checked or not, in display order and emits a
        /// section for each one. A field section is written only when its own box has checked
        /// items, whether or not its category is checked. Callback, Forwarding and UniPres are
        /// written with fixed contents. Example: if the rows are Person (checked), Callback,
        /// Forward and UniPres (required), Queue (unchecked), with Name checked in Person and Queue
        /// Name checked in Queue, the result is
        /// "Category{person;callback;forward;unifiedpresence},Person{name},Callback{callback},Forwarding{forward},UniPres{unifiedpresence},Queue{queuename}".
        /// </summary>
        public string Serialize () {
            //Formating the data to a string in the format: "category1{field1;field2;..;fieldn},category2{field1;field2;..;fieldn},...,categoryn{field1;field2;..;fieldn}"
            StringBuilder sb = new StringBuilder();
            bool first = true;      //Variable to check if first in chain to be able to decide if the fields must be seperated by ','

            // The Category section comes first and lists the checked and required categories. If
            // nothing is checked it is left out and the first section starts without a comma.
            if (this.Category.Count > 0) {
                //What fields should be shown on Active Call Information.
                sb.Append("Category{");
                AppendList(this.Category, sb);
                sb.Append("}");
                first = false;
            }
            // Iterating Items rather than CheckedItems is what lets fields survive in the saved
            // string while their category is unticked. Iterating Items also means the order of the
            // sections follows the rows of the category box.
            foreach (object o in this.categoryCheckListBox.Items) {
                SettingsObject s = (SettingsObject)o;
                if (s.Type == ActiveCallInfoTypes.person && this.Person.Count > 0) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Person{");
                    AppendList(this.Person, sb);
                    sb.Append("}");
                    first = false;
                }
                if (s.Type == ActiveCallInfoTypes.company && this.Company.Count > 0) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Company{");
                    AppendList(this.Company, sb);
                    sb.Append("}");
                    first = false;
                }
                if (s.Type == ActiveCallInfoTypes.notes && this.Notes.Count > 0) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Notes{");
                    AppendList(this.Notes, sb);
                    sb.Append("}");
                    first = false;
                }
                if (s.Type == ActiveCallInfoTypes.queue && this.Queue.Count > 0) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Queue{");
                    AppendList(this.Queue, sb);
                    sb.Append("}");
                    first = false;
                }
                if (s.Type == ActiveCallInfoTypes.miscellaneous && this.Misc.Count > 0) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Misc{");
                    AppendList(this.Misc, sb);
                    sb.Append("}");
                    first = false;
                }
                // Required categories have no field box of their own, so they get a fixed
                // single-word body.
                if (s.Type == ActiveCallInfoTypes.callback) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Callback{");
                    sb.Append("callback");
                    sb.Append("}");
                    first = false;
                }
                if (s.Type == ActiveCallInfoTypes.forward) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Forwarding{");
                    sb.Append("forward");
                    sb.Append("}");
                    first = false;
                }
                if (s.Type == ActiveCallInfoTypes.unifiedpresence) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("UniPres{");
                    sb.Append("unifiedpresence");
                    sb.Append("}");
                    first = false;
                }
            }
            // If the category box has never been filled by FillCheckListBox, it has no rows and
            // the string is empty.
            settings = sb.ToString();

            return settings;
        }

        /// <summary>
        /// Rebuilds the boxes from a saved string. All six name lists are cleared first, so null or
        /// empty input still repaints the boxes: the required categories come out checked and every
        /// field comes out unchecked.
        /// </summary>
        public void Deserialize(string data) {
            category.Clear();
            personInfo.Clear();
            companyInfo.Clear();
            notesInfo.Clear();
            queueInfo.Clear();
            miscInfo.Clear();
            // Sections are separated by ',' and fields by ';'. Enum names contain neither
            // character, so splitting is unambiguous for strings written by Serialize.
            if (!string.IsNullOrEmpty(data)) {
                settings = data;

                //Split into the different categories
                foreach (string s in data.Split(new char[] { ',' })) {
                    // Example: the segment "Person{name;number}" gives b = 6 and n = "Person",
                    // then m = 18 and t = "name;number".
                    int a = 0;
                    int b = s.IndexOf('{', a);                                //returns the index of the first occurance of '{' in the string starting from a
                    string n = s.Substring(a, (b - a));                       //returns the substring from a up to the '{'
                    //as 'a = 0', the substring excludes the bracket '{' from n.
                    a = b + 1;                                                  //a is increased by one for the purpose of starting reading from the index right past the bracket '{'
                    int m = s.IndexOf('}', a);
                    // A segment without a closing brace stops parsing entirely. Sections read
                    // before it are kept, and later ones are dropped.
                    if (m < 0) {                                                //If there is an opening bracket without a closing bracket, invalid missformated settings -> break for loop
                        break;
                    }
                    // An empty body such as "Notes{}" gives t = "", which splits to a single empty
                    // name. typeMap has no such key, so FillCheckListBox skips it.
                    string t = s.Substring(a, (m - a));                         //returns the substring from a up to the '}'
                    //as 'a' is now right past '{' and the substring ends before '}', both brackets are removed from the field info of 'n'.

                    //Split into fields that are in the different categories
                    if (n == "Category") {
                        // Names are not validated here; unknown names are filtered out later
                        // through typeMap.ContainsKey.
                        category.AddRange(t.Split(new char[] { ';' }));
                    } else if (n == "Person") {
                        personInfo.AddRange(t.Split(new char[] { ';' }));
                    } else if (n == "Company") {
                        companyInfo.AddRange(t.Split(new char[] { ';' }));
                    } else if (n == "Notes") {
                        notesInfo.AddRange(t.Split(new char[] { ';' }));
                    } else if (n == "Queue") {
                        queueInfo.AddRange(t.Split(new char[] { ';' }));
                    } else if (n == "Misc") {
                        // Callback, Forwarding and UniPres sections match none of these names and
                        // are ignored. The required categories are restored from
                        // requiredCategorize instead.
                        miscInfo.AddRange(t.Split(new char[] { ';' }));
                    }
                }
            }
            // Filling must come before generating, because GenerateActiveCallSettings reads the
            // checked items of the freshly filled boxes.
            FillCheckListBox();
            GenerateActiveCallSettings();
        }

        /// <summary>
        /// Uses the same format as Serialize, but loops only over checked categories, so a field
        /// box is emitted only when its category is ticked. Example: saved
        /// "Category{person},Person{name}" becomes
        /// "Category{person;callback;forward;unifiedpresence},Person{name},Callback{callback},Forwarding{forward},UniPres{unifiedpresence}".
        /// </summary>
        private void GenerateActiveCallSettings() {
            //Build the string of the fields shown on active calls from the checked categories
            StringBuilder sb = new StringBuilder();
            bool first = true;      //Variable to check if first in chain to be able to decide if the fields must be seperated by ','

            if (this.Category.Count > 0) {
                //What fields should be shown on Active Call Information.
                sb.Append("Category{");
                AppendList(this.Category, sb);
                sb.Append("}");
                first = false;
            }
            // CheckedItems includes the Indeterminate required rows, so their fixed sections are
            // always present once the box is filled.
            foreach (object o in this.Category) {
                SettingsObject s = (SettingsObject)o;
                if (s.Type == ActiveCallInfoTypes.person && this.Person.Count > 0) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Person{");
                    AppendList(this.Person, sb);
                    sb.Append("}");
                    first = false;
                }
                if (s.Type == ActiveCallInfoTypes.company && this.Company.Count > 0) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Company{");
                    AppendList(this.Company, sb);
                    sb.Append("}");
                    first = false;
                }
                if (s.Type == ActiveCallInfoTypes.notes && this.Notes.Count > 0) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Notes{");
                    AppendList(this.Notes, sb);
                    sb.Append("}");
                    first = false;
                }
                if (s.Type == ActiveCallInfoTypes.queue && this.Queue.Count > 0) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Queue{");
                    AppendList(this.Queue, sb);
                    sb.Append("}");
                    first = false;
                }
                if (s.Type == ActiveCallInfoTypes.miscellaneous && this.Misc.Count > 0) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Misc{");
                    AppendList(this.Misc, sb);
                    sb.Append("}");
                    first = false;
                }
                if (s.Type == ActiveCallInfoTypes.callback) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Callback{");
                    sb.Append("callback");
                    sb.Append("}");
                    first = false;
                }
                if (s.Type == ActiveCallInfoTypes.forward) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("Forwarding{");
                    sb.Append("forward");
                    sb.Append("}");
                    first = false;
                }
                if (s.Type == ActiveCallInfoTypes.unifiedpresence) {
                    if (!first) {
                        sb.Append(",");
                    }
                    sb.Append("UniPres{");
                    sb.Append("unifiedpresence");
                    sb.Append("}");
                    first = false;
                }
            }
            // This field is set only here, so FieldsChecked does not reflect edits made after the
            // last Deserialize call.
            activecallsettings = sb.ToString();
        }

        /// <summary>
        /// Rebuilds every box in three steps: saved entries are added checked in saved order,
        /// missing required categories are added as Indeterminate, and the rest of each offer list
        /// is appended unchecked.
        /// </summary>
        public void FillCheckListBox() {
            //Clear the listboxes
            categoryCheckListBox.Items.Clear();
            personCheckListBox.Items.Clear();
            companyCheckListBox.Items.Clear();
            notesCheckListBox.Items.Clear();
            queueCheckListBox.Items.Clear();
            miscCheckListBox.Items.Clear();


            //remove itemchecked events from the checkedLisboxes to prevent duplication of events when filling the lists
            personCheckListBox.ItemCheck -= this.personSettingsChanged;
            // Handlers are detached while rows are checked, so the SetItemChecked calls below do
            // not run UpdateCategories or UpdateSettings, or show the number warning. Detaching
            // first also prevents the += at the end from subscribing a handler twice; -= on a
            // handler that is not attached does nothing.
            companyCheckListBox.ItemCheck -= this.companySettingsChanged;
            notesCheckListBox.ItemCheck -= this.notesSettingsChanged;
            queueCheckListBox.ItemCheck -= this.queueSettingChanged;
            miscCheckListBox.ItemCheck -= this.miscSettingsChanged;
            categoryCheckListBox.ItemCheck -= this.categorySettingsChanged;

            // A copy is used so that required categories already present in the saved list can be
            // ticked off without changing requiredCategorize.
            List<string> temp = new List<string>(requiredCategorize);
            for (int i = 0; i < (category.Count); i++) {
                //Find enum with the saved token object(s), and add to the corrosponding listbox (add only once)
                if (typeMap.ContainsKey(category[i]) && !categoryCheckListBox.Items.Contains(itemMap[typeMap[category[i]]])) {
                    // The Contains test skips duplicate saved names, and the ContainsKey test
                    // skips unknown ones. A saved "person;person;xyz" yields one Person row.
                    int row = categoryCheckListBox.Items.Add(itemMap[typeMap[category[i]]]);      //Add the object in token list
                    categoryCheckListBox.SetItemChecked(row, true);                       //Set the object to 'checked' in the token list
                    // Required rows keep their saved position but are shown as Indeterminate.
                    if (temp.Contains(category[i])) {                                   //Required category
                        categoryCheckListBox.SetItemCheckState(row, CheckState.Indeterminate);
                        temp.Remove(category[i]);
                    }
                }
            }
            // Required categories absent from the saved list go after the saved rows, in
            // requiredCategorize order.
            for (int i = 0; i < temp.Count; i++) {
                int row = categoryCheckListBox.Items.Add(itemMap[typeMap[temp[i]]]);
                // The appended required rows start after the saved category rows; the row index
                // returned by Add is used.
                categoryCheckListBox.SetItemChecked(row, true);
                categoryCheckListBox.SetItemCheckState(row, CheckState.Indeterminate);
            }
            // Categories neither saved nor required are appended unchecked in categoryTokens
            // order.
            foreach (SettingsObject token in categoryTokens) {
                if (!categoryCheckListBox.Items.Contains(token)) {
                    categoryCheckListBox.Items.Add(token);
                }
            }
            // Saved fields are added checked in saved order, and each new row sets the warning
            // label according to whether the Person category was saved. If no Person field is
            // added, the label keeps its previous visibility. The next four blocks repeat this for
            // their own boxes.
            for (int i = 0; i < personInfo.Count; i++) {
                if (typeMap.ContainsKey(personInfo[i]) && !personCheckListBox.Items.Contains(itemMap[typeMap[personInfo[i]]])) {
                    // Example: saved "Person{name}" without person in the Category section adds
                    // Name checked and shows the red label.
                    personCategoryNotChosen.Visible = !category.Contains(ActiveCallInfoTypes.person.ToString());
                    int row = personCheckListBox.Items.Add(itemMap[typeMap[personInfo[i]]]);
                    personCheckListBox.SetItemChecked(row, true);
                }
            }
            foreach (SettingsObject token in personalTokens) {
                if (!personCheckListBox.Items.Contains(token)) {
                    personCheckListBox.Items.Add(token);
                }
            }
            for (int i = 0; i < companyInfo.Count; i++) {
                if (typeMap.ContainsKey(companyInfo[i]) && !companyCheckListBox.Items.Contains(itemMap[typeMap[companyInfo[i]]])) {
                    companyCategoryNotChosen.Visible = !category.Contains(ActiveCallInfoTypes.company.ToString());
                    int row = companyCheckListBox.Items.Add(itemMap[typeMap[companyInfo[i]]]);
                    companyCheckListBox.SetItemChecked(row, true);
                }
            }
            foreach (SettingsObject token in companyTokens) {
                if (!companyCheckListBox.Items.Contains(token)) {
                    companyCheckListBox.Items.Add(token);
                }
            }
            for (int i = 0; i < notesInfo.Count; i++) {
                if (typeMap.ContainsKey(notesInfo[i]) && !notesCheckListBox.Items.Contains(itemMap[typeMap[notesInfo[i]]])) {
                    notesCategoryNotChosen.Visible = !category.Contains(ActiveCallInfoTypes.notes.ToString());
                    int row = notesCheckListBox.Items.Add(itemMap[typeMap[notesInfo[i]]]);
                    notesCheckListBox.SetItemChecked(row, true);
                }
            }
            foreach (SettingsObject token in notesTokens) {
                if (!notesCheckListBox.Items.Contains(token)) {
                    notesCheckListBox.Items.Add(token);
                }
            }
            for (int i = 0; i < queueInfo.Count; i++) {
                if (typeMap.ContainsKey(queueInfo[i]) && !queueCheckListBox.Items.Contains(itemMap[typeMap[queueInfo[i]]])) {
                    queueCategoryNotChosen.Visible = !category.Contains(ActiveCallInfoTypes.queue.ToString());
                    int row = queueCheckListBox.Items.Add(itemMap[typeMap[queueInfo[i]]]);
                    queueCheckListBox.SetItemChecked(row, true);
                }
            }
            foreach (SettingsObject token in queueTokens) {
                if (!queueCheckListBox.Items.Contains(token)) {
                    queueCheckListBox.Items.Add(token);
                }
            }
            for (int i = 0; i < miscInfo.Count; i++) {
                if (typeMap.ContainsKey(miscInfo[i]) && !miscCheckListBox.Items.Contains(itemMap[typeMap[miscInfo[i]]])) {
                    miscCategoryNotChosen.Visible = !category.Contains(ActiveCallInfoTypes.miscellaneous.ToString());
                    int row = miscCheckListBox.Items.Add(itemMap[typeMap[miscInfo[i]]]);
                    miscCheckListBox.SetItemChecked(row, true);
                }
            }
            foreach (SettingsObject token in miscTokens) {
                if (!miscCheckListBox.Items.Contains(token)) {
                    miscCheckListBox.Items.Add(token);
                }
            }

            // Handlers are reattached only after every box is full, so from this point on user
            // clicks and programmatic check changes do raise them.
            categoryCheckListBox.ItemCheck += this.categorySettingsChanged;
            companyCheckListBox.ItemCheck += this.companySettingsChanged;
            notesCheckListBox.ItemCheck += this.notesSettingsChanged;
            queueCheckListBox.ItemCheck += this.queueSettingChanged;
            personCheckListBox.ItemCheck += this.personSettingsChanged;
            miscCheckListBox.ItemCheck += this.miscSettingsChanged;
        }

        /// <summary>
        /// Returns the string built by GenerateActiveCallSettings at the last Deserialize, or null
        /// if Deserialize has not run.
        /// </summary>
        public string FieldsChecked() {
            return activecallsettings;
        }

        /// <summary>
        /// Method to change items in listboxes from the buttons
        /// </summary>
        #region ActiveCallInfo settings
        private bool Swap(CheckedListBox.ObjectCollection list, int a, int b) {
            // Exchanges the item objects at two indexes. It returns false, and changes nothing,
            // for an index outside the list or for equal indexes. That covers no selection (-1),
            // moving the top row up, and moving the bottom row down.
            int count = list.Count;
            if (a < count && b < count && a >= 0 && b >= 0 && (a != b)) {
                Object temp = list[a];
                list[a] = list[b];
                list[b] = temp;
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Moves the selected row up one place and keeps it selected. Nothing happens when Swap
        /// refuses.
        /// </summary>
        private void MoveUp(CheckedListBox listBox) {
            int selectedIndex = listBox.SelectedIndex;
            // Swap exchanges only the objects. The check state stays with the index, so the two
            // states are read and exchanged afterwards to make each state follow its item.
            if (Swap(listBox.Items, selectedIndex, (selectedIndex - 1))) {
                listBox.SelectedIndex = (selectedIndex - 1);

                //Retrieve items to be swapped
                bool checkedAtSelected = listBox.GetItemChecked(selectedIndex);
                // GetItemChecked treats Indeterminate as checked, so a required category moved
                // here is written back as Checked.
                bool checkedAtAbove = listBox.GetItemChecked(selectedIndex - 1);

                //Set swapped items in listbox
                listBox.SetItemCheckState(selectedIndex, checkedAtAbove ? CheckState.Checked : CheckState.Unchecked);
                // These calls raise ItemCheck, so the box's settings handler runs as if the user
                // had clicked.
                listBox.SetItemCheckState(selectedIndex - 1, checkedAtSelected ? CheckState.Checked : CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Mirror of MoveUp for the row below; the same state exchange and ItemCheck side effects
        /// apply.
        /// </summary>
        private void MoveDown(CheckedListBox listBox) {
            int selectedIndex = listBox.SelectedIndex;
            if (Swap(listBox.Items, selectedIndex, (selectedIndex + 1))) {
                // Selection follows the moved item to its new index.
                listBox.SelectedIndex = (selectedIndex + 1);

                //Retrieve items to be swapped
                bool checkedAtSelected = listBox.GetItemChecked(selectedIndex);
                bool checkedAtBelow = listBox.GetItemChecked(selectedIndex + 1);

                //Set swapped items in listbox
                listBox.SetItemCheckState(selectedIndex, checkedAtBelow ? CheckState.Checked : CheckState.Unchecked);
                listBox.SetItemCheckState(selectedIndex + 1, checkedAtSelected ? CheckState.Checked : CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Each button handler passes its own box to MoveUp or MoveDown.
        /// </summary>
        private void categoryUpButton_Click(object sender, EventArgs e) {
            MoveUp(categoryCheckListBox);
        }

        private void categoryDownButton_Click(object sender, EventArgs e) {
            MoveDown(categoryCheckListBox);
        }

        private void personUpButton_Click(object sender, EventArgs e) {
            MoveUp(personCheckListBox);
        }

        private void personDownButton_Click(object sender, EventArgs e) {
            MoveDown(personCheckListBox);
        }

        private void companyUpButton_Click(object sender, EventArgs e) {
            MoveUp(companyCheckListBox);
        }

        private void companyDownButton_Click(object sender, EventArgs e) {
            MoveDown(companyCheckListBox);
        }

        private void notesUpButton_Click(object sender, EventArgs e) {
            MoveUp(notesCheckListBox);
        }

        private void notesDownButton_Click(object sender, EventArgs e) {
            MoveDown(notesCheckListBox);
        }

        private void queueUpButton_Click(object sender, EventArgs e) {
            MoveUp(queueCheckListBox);
        }

        private void queueDownButton_Click(object sender, EventArgs e) {
            MoveDown(queueCheckListBox);
        }

        private void miscUpButton_Click(object sender, EventArgs e) {
            MoveUp(miscCheckListBox);
        }

        private void miscDownButton_Click(object sender, EventArgs e) {
            MoveDown(miscCheckListBox);
        }

        /// <summary>
        /// Methods handle the settings changed. (Handle the warning labels and required categorize for certain categories)
        /// </summary>
        #region Active Call Information settings handles
        private void categorySettingsChanged(object sender, ItemCheckEventArgs e) {
            // UpdateCategories records the click first, and RequiredCategorize then forces the
            // required rows back on in case the click changed one of them.
            UpdateCategories(e.Index, e.NewValue);
            RequiredCategorize();
        }

        /// <summary>
        /// Called during ItemCheck, before the box applies the new state, so it relies on change
        /// rather than reading the box. Checking a field category adds its name to the category
        /// list and hides that box's warning. Any other new state removes the name, and shows the
        /// warning if the field box still has checked items.
        /// </summary>
        public void UpdateCategories(int index, CheckState change) {
            SettingsObject item = (SettingsObject)categoryCheckListBox.Items[index];
            Label waring;
            CheckedListBox.CheckedItemCollection collection;
            // Only the five field categories have a label and box. Required categories fall to the
            // default case and leave the category list untouched.
            switch (item.Type) {
                case ActiveCallInfoTypes.person:
                    waring = personCategoryNotChosen;
                    collection = Person;
                    break;
                case ActiveCallInfoTypes.company:
                    waring = companyCategoryNotChosen;
                    collection = Company;
                    break;
                case ActiveCallInfoTypes.notes:
                    waring = notesCategoryNotChosen;
                    collection = Notes;
                    break;
                case ActiveCallInfoTypes.queue:
                    waring = queueCategoryNotChosen;
                    collection = Queue;
                    break;
                case ActiveCallInfoTypes.miscellaneous:
                    waring = miscCategoryNotChosen;
                    collection = Misc;
                    break;
                default:
                    waring = null; 
                    collection = null;
                    break;
            }
            // Example: unticking Queue while Queue Name is checked removes "queue" and shows the
            // queue warning; ticking Queue again adds it back and hides the warning.
            if (waring != null && collection != null) {
                if (change == CheckState.Checked) {
                    category.Add(item.Type.ToString());
                    waring.Visible = false;
                } else {
                    // List.Remove drops only the first matching name and does nothing if it is
                    // absent.
                    category.Remove(item.Type.ToString());
                    // The warning is only ever turned on here, never hidden, when the category is
                    // unticked.
                    if (collection.Count > 0) {
                        waring.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Forces every required category row to Indeterminate. Rows not present, for example
        /// before the first FillCheckListBox, are skipped because their index is -1.
        /// </summary>
        public void RequiredCategorize() {
            // Off the UI thread, the call is queued with BeginInvoke and this invocation returns
            // at once.
            if (this.InvokeRequired) {
                this.BeginInvoke(new MethodInvoker(RequiredCategorize));
            } else {
                // The handler is detached because the SetItemChecked calls below would otherwise
                // re-enter categorySettingsChanged, which calls this method again.
                categoryCheckListBox.ItemCheck -= this.categorySettingsChanged;
                try {
                    foreach (string type in requiredCategorize) {
                        // Goes through typeMap and itemMap to find the exact instance that
                        // FillCheckListBox added.
                        int index = categoryCheckListBox.Items.IndexOf(itemMap[typeMap[type]]);
                        // Checking before setting Indeterminate mirrors the steps FillCheckListBox
                        // uses for required rows.
                        if (index >= 0) {
                            categoryCheckListBox.SetItemChecked(index, true);
                            categoryCheckListBox.SetItemCheckState(index, CheckState.Indeterminate);
                        }
                    }
                } catch (Exception e) {
                    // Failures are logged rather than rethrown, and the handler is reattached
                    // below in either case.
                    Log.LogWarningLowLevel(logid, string.Format("Error occurred while setting default categorize in active calls settings. Error: {0}", e));
                }
                // Sits after the catch, so the category handler is always restored whether or not
                // the loop threw.
                categoryCheckListBox.ItemCheck += this.categorySettingsChanged;
            }
        }

        /// <summary>
        /// Decides the red label of one field box during its ItemCheck, so list.CheckedItems still
        /// holds the counts from before the change. When the category is chosen, the label is
        /// hidden.
        /// </summary>
        public void UpdateSettings(CheckedListBox list, ActiveCallInfoTypes type, Label waring, CheckState prev, CheckState curr) {
            if (!category.Contains(type.ToString())) {
                // A count of 1 while going from Checked to Unchecked means the last checked field
                // is being removed, so nothing is left to warn about.
                if (list.CheckedItems.Count == 1 && prev == CheckState.Checked && curr == CheckState.Unchecked) {
                    waring.Visible = false;
                } else if (list.CheckedItems.Count >= 0 && prev == CheckState.Unchecked && curr == CheckState.Checked) {
                    // Any field ticked while its category is not chosen shows the warning.
                    waring.Visible = true;
                }
            } else {
                // Membership in the category list, kept by UpdateCategories and FillCheckListBox's
                // saved data, decides this branch.
                waring.Visible = false;
            }
        }

        //Each warning label controls the visibility. if the type has values(>0) that are shown, but the category is not checked, the warning is triggered.
        private void miscSettingsChanged(object sender, ItemCheckEventArgs e) {
            // Besides the label update, unchecking Number here warns unless Number is still
            // checked in the Person box. The comparison uses display text, taken from the selected
            // row, which is the clicked row when CheckOnClick is on.
            UpdateSettings(miscCheckListBox, ActiveCallInfoTypes.miscellaneous, miscCategoryNotChosen, e.CurrentValue, e.NewValue);
            // With no selected row, SelectedItem is null and this dereference throws.
            if (miscCheckListBox.SelectedItem.ToString() == itemMap[ActiveCallInfoTypes.number].ToString()) {
                if (e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked) {
                    // Person is the live checked collection of the other box. If Number is found
                    // there, the caller number is still shown, so the handler returns without a
                    // message.
                    foreach (Object o in Person) {
                        if (o.ToString() == itemMap[ActiveCallInfoTypes.number].ToString()) {
                            return;
                        }
                    }
                    // Reached only when Number leaves Misc while it is not checked in Person.
                    MdiMessageBox.Show(numberWaring);
                }
            }


        }

        /// <summary>
        /// Mirror of miscSettingsChanged: unchecking Number in Person warns unless Misc still has
        /// Number checked.
        /// </summary>
        private void personSettingsChanged(object sender, ItemCheckEventArgs e) {
            UpdateSettings(personCheckListBox, ActiveCallInfoTypes.person, personCategoryNotChosen, e.CurrentValue, e.NewValue);
            // Matching is by display text, so two entries whose localised texts are equal would
            // match too.
            if (personCheckListBox.SelectedItem.ToString() == itemMap[ActiveCallInfoTypes.number].ToString()) {
                if (e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked) {
                    // Misc is checked at the moment of the click; changes made later to Misc do
                    // not re-run this test.
                    foreach (Object o in Misc) {
                        if (o.ToString() == itemMap[ActiveCallInfoTypes.number].ToString()) {
                            return;
                        }
                    }
                    MdiMessageBox.Show(numberWaring);
                }
            }


        }

        /// <summary>
        /// The queue, notes and company boxes only update their warning labels; they have no number
        /// check.
        /// </summary>
        private void queueSettingChanged(object sender, ItemCheckEventArgs e) {
            UpdateSettings(queueCheckListBox, ActiveCallInfoTypes.queue, queueCategoryNotChosen, e.CurrentValue, e.NewValue);
        }

        /// <summary>
        /// Notes follows the same label rule through UpdateSettings.
        /// </summary>
        private void notesSettingsChanged(object sender, ItemCheckEventArgs e) {
            UpdateSettings(notesCheckListBox, ActiveCallInfoTypes.notes, notesCategoryNotChosen, e.CurrentValue, e.NewValue);
        }

        /// <summary>
        /// Company follows the same label rule through UpdateSettings.
        /// </summary>
        private void companySettingsChanged(object sender, ItemCheckEventArgs e) {
            UpdateSettings(companyCheckListBox, ActiveCallInfoTypes.company, companyCategoryNotChosen, e.CurrentValue, e.NewValue);
        }
        #endregion Active Call Information settings handles
        #endregion Active Call Information settings

        /// <summary>
        /// Disposes the designer component container if one was created, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. The category box and its buttons sit directly on the
        /// control, and the five field boxes sit inside activeCallGroupBox. Only Click events are
        /// wired here; ItemCheck handlers come from FillCheckListBox.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ActiveCallInfoControl));
            this.personCheckListBox = new CheckedListBox();
            this.companyCheckListBox = new CheckedListBox();
            this.notesCheckListBox = new CheckedListBox();
            this.queueCheckListBox = new CheckedListBox();
            this.personLabel = new Label();
            this.companyLabel = new Label();
            this.notesLabel = new Label();
            this.queueLabel = new Label();
            this.personUpButton = new Button();
            this.personDownButton = new Button();
            this.companyDownButton = new Button();
            this.companyUpButton = new Button();
            this.notesDownButton = new Button();
            this.notesUpButton = new Button();
            this.queueDownButton = new Button();
            this.queueUpButton = new Button();
            this.activeCallGroupBox = new GroupBox();
            this.queueCategoryNotChosen = new Label();
            this.companyCategoryNotChosen = new Label();
            this.miscCategoryNotChosen = new Label();
            this.notesCategoryNotChosen = new Label();
            this.personCategoryNotChosen = new Label();
            this.miscDownButton = new Button();
            this.miscUpButton = new Button();
            this.miscLabel = new Label();
            this.miscCheckListBox = new CheckedListBox();
            this.categoryDownButton = new Button();
            this.categoryUpButton = new Button();
            this.categoryLabel = new Label();
            this.categoryCheckListBox = new CheckedListBox();
            this.activeCallGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // personCheckListBox
            // 
            this.personCheckListBox.FormattingEnabled = true;
            this.personCheckListBox.Location = new Point(58, 54);
            this.personCheckListBox.Name = "personCheckListBox";
            this.personCheckListBox.Size = new Size(198, 139);
            this.personCheckListBox.TabIndex = 0;
            // 
            // companyCheckListBox
            // 
            this.companyCheckListBox.FormattingEnabled = true;
            this.companyCheckListBox.Location = new Point(297, 54);
            this.companyCheckListBox.Name = "companyCheckListBox";
            this.companyCheckListBox.Size = new Size(198, 139);
            this.companyCheckListBox.TabIndex = 1;
            // 
            // notesCheckListBox
            // 
            this.notesCheckListBox.FormattingEnabled = true;
            this.notesCheckListBox.Location = new Point(58, 228);
            this.notesCheckListBox.Name = "notesCheckListBox";
            this.notesCheckListBox.Size = new Size(198, 139);
            this.notesCheckListBox.TabIndex = 2;
            // 
            // queueCheckListBox
            // 
            this.queueCheckListBox.FormattingEnabled = true;
            this.queueCheckListBox.Location = new Point(297, 228);
            this.queueCheckListBox.Name = "queueCheckListBox";
            this.queueCheckListBox.Size = new Size(198, 139);
            this.queueCheckListBox.TabIndex = 3;
            // 
            // personLabel
            // 
            this.personLabel.AutoSize = true;
            this.personLabel.Location = new Point(55, 38);
            this.personLabel.Name = "personLabel";
            this.personLabel.Size = new Size(40, 13);
            this.personLabel.TabIndex = 4;
            this.personLabel.Text = "Person";
            // 
            // companyLabel
            // 
            this.companyLabel.AutoSize = true;
            this.companyLabel.Location = new Point(294, 38);
            this.companyLabel.Name = "companyLabel";
            this.companyLabel.Size = new Size(51, 13);
            this.companyLabel.TabIndex = 5;
            this.companyLabel.Text = "Company";
            // 
            // notesLabel
            // 
            this.notesLabel.AutoSize = true;
            this.notesLabel.Location = new Point(55, 212);
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Size = new Size(35, 13);
            this.notesLabel.TabIndex = 6;
            this.notesLabel.Text = "Notes";
            // 
            // queueLabel
            // 
            this.queueLabel.AutoSize = true;
            this.queueLabel.Location = new Point(294, 212);
            this.queueLabel.Name = "queueLabel";
            this.queueLabel.Size = new Size(39, 13);
            this.queueLabel.TabIndex = 7;
            this.queueLabel.Text = "Queue";
            // 
            // personUpButton
            // 
            this.personUpButton.BackgroundImage = ((Image)(resources.GetObject("personUpButton.BackgroundImage")));
            this.personUpButton.BackgroundImageLayout = ImageLayout.Center;
            this.personUpButton.Location = new Point(17, 54);
            this.personUpButton.Name = "personUpButton";
            this.personUpButton.Size = new Size(35, 23);
            this.personUpButton.TabIndex = 24;
            this.personUpButton.UseVisualStyleBackColor = true;
            this.personUpButton.Click += new EventHandler(this.personUpButton_Click);
            // 
            // personDownButton
            // 
            this.personDownButton.BackgroundImage = ((Image)(resources.GetObject("personDownButton.BackgroundImage")));
            this.personDownButton.BackgroundImageLayout = ImageLayout.Center;
            this.personDownButton.Location = new Point(17, 83);
            this.personDownButton.Name = "personDownButton";
            this.personDownButton.Size = new Size(35, 23);
            this.personDownButton.TabIndex = 25;
            this.personDownButton.UseVisualStyleBackColor = true;
            this.personDownButton.Click += new EventHandler(this.personDownButton_Click);
            // 
            // companyDownButton
            // 
            this.companyDownButton.BackgroundImage = ((Image)(resources.GetObject("companyDownButton.BackgroundImage")));
            this.companyDownButton.BackgroundImageLayout = ImageLayout.Center;
            this.companyDownButton.Location = new Point(501, 83);
            this.companyDownButton.Name = "companyDownButton";
            this.companyDownButton.Size = new Size(35, 23);
            this.companyDownButton.TabIndex = 27;
            this.companyDownButton.UseVisualStyleBackColor = true;
            this.companyDownButton.Click += new EventHandler(this.companyDownButton_Click);
            // 
            // companyUpButton
            // 
            this.companyUpButton.BackgroundImage = ((Image)(resources.GetObject("companyUpButton.BackgroundImage")));
            this.companyUpButton.BackgroundImageLayout = ImageLayout.Center;
            this.companyUpButton.Location = new Point(501, 54);
            this.companyUpButton.Name = "companyUpButton";
            this.companyUpButton.Size = new Size(35, 23);
            this.companyUpButton.TabIndex = 26;
            this.companyUpButton.UseVisualStyleBackColor = true;
            this.companyUpButton.Click += new EventHandler(this.companyUpButton_Click);
            // 
            // notesDownButton
            // 
            this.notesDownButton.BackgroundImage = ((Image)(resources.GetObject("notesDownButton.BackgroundImage")));
            this.notesDownButton.BackgroundImageLayout = ImageLayout.Center;
            this.notesDownButton.Location = new Point(17, 255);
            this.notesDownButton.Name = "notesDownButton";
            this.notesDownButton.Size = new Size(35, 23);
            this.notesDownButton.TabIndex = 29;
            this.notesDownButton.UseVisualStyleBackColor = true;
            this.notesDownButton.Click += new EventHandler(this.notesDownButton_Click);
            // 
            // notesUpButton
            // 
            this.notesUpButton.BackgroundImage = ((Image)(resources.GetObject("notesUpButton.BackgroundImage")));
            this.notesUpButton.BackgroundImageLayout = ImageLayout.Center;
            this.notesUpButton.Location = new Point(17, 226);
            this.notesUpButton.Name = "notesUpButton";
            this.notesUpButton.Size = new Size(35, 23);
            this.notesUpButton.TabIndex = 28;
            this.notesUpButton.UseVisualStyleBackColor = true;
            this.notesUpButton.Click += new EventHandler(this.notesUpButton_Click);
            // 
            // queueDownButton
            // 
            this.queueDownButton.BackgroundImage = ((Image)(resources.GetObject("queueDownButton.BackgroundImage")));
            this.queueDownButton.BackgroundImageLayout = ImageLayout.Center;
            this.queueDownButton.Location = new Point(501, 257);
            this.queueDownButton.Name = "queueDownButton";
            this.queueDownButton.Size = new Size(35, 23);
            this.queueDownButton.TabIndex = 31;
            this.queueDownButton.UseVisualStyleBackColor = true;
            this.queueDownButton.Click += new EventHandler(this.queueDownButton_Click);
            // 
            // queueUpButton
            // 
            this.queueUpButton.BackgroundImage = ((Image)(resources.GetObject("queueUpButton.BackgroundImage")));
            this.queueUpButton.BackgroundImageLayout = ImageLayout.Center;
            this.queueUpButton.Location = new Point(501, 228);
            this.queueUpButton.Name = "queueUpButton";
            this.queueUpButton.Size = new Size(35, 23);
            this.queueUpButton.TabIndex = 30;
            this.queueUpButton.UseVisualStyleBackColor = true;
            this.queueUpButton.Click += new EventHandler(this.queueUpButton_Click);
            // 
            // activeCallGroupBox
            // 
            this.activeCallGroupBox.Controls.Add(this.queueCategoryNotChosen);
            this.activeCallGroupBox.Controls.Add(this.companyCategoryNotChosen);
            this.activeCallGroupBox.Controls.Add(this.miscCategoryNotChosen);
            this.activeCallGroupBox.Controls.Add(this.notesCategoryNotChosen);
            this.activeCallGroupBox.Controls.Add(this.personCategoryNotChosen);
            this.activeCallGroupBox.Controls.Add(this.miscDownButton);
            this.activeCallGroupBox.Controls.Add(this.miscUpButton);
            this.activeCallGroupBox.Controls.Add(this.miscLabel);
            this.activeCallGroupBox.Controls.Add(this.miscCheckListBox);
            this.activeCallGroupBox.Controls.Add(this.queueDownButton);
            this.activeCallGroupBox.Controls.Add(this.queueUpButton);
            this.activeCallGroupBox.Controls.Add(this.notesDownButton);
            this.activeCallGroupBox.Controls.Add(this.notesUpButton);
            this.activeCallGroupBox.Controls.Add(this.companyDownButton);
            this.activeCallGroupBox.Controls.Add(this.companyUpButton);
            this.activeCallGroupBox.Controls.Add(this.personDownButton);
            this.activeCallGroupBox.Controls.Add(this.personUpButton);
            this.activeCallGroupBox.Controls.Add(this.queueLabel);
            this.activeCallGroupBox.Controls.Add(this.notesLabel);
            this.activeCallGroupBox.Controls.Add(this.companyLabel);
            this.activeCallGroupBox.Controls.Add(this.personLabel);
            this.activeCallGroupBox.Controls.Add(this.queueCheckListBox);
            this.activeCallGroupBox.Controls.Add(this.notesCheckListBox);
            this.activeCallGroupBox.Controls.Add(this.companyCheckListBox);
            this.activeCallGroupBox.Controls.Add(this.personCheckListBox);
            this.activeCallGroupBox.Location = new Point(19, 197);
            this.activeCallGroupBox.Name = "activeCallGroupBox";
            this.activeCallGroupBox.Size = new Size(552, 555);
            this.activeCallGroupBox.TabIndex = 32;
            this.activeCallGroupBox.TabStop = false;
            this.activeCallGroupBox.Text = "Active Call Information";
            // 
            // queueCategoryNotChosen
            // 
            this.queueCategoryNotChosen.AutoSize = true;
            this.queueCategoryNotChosen.ForeColor = Color.Red;
            this.queueCategoryNotChosen.Location = new Point(381, 212);
            this.queueCategoryNotChosen.Name = "queueCategoryNotChosen";
            this.queueCategoryNotChosen.Size = new Size(114, 13);
            this.queueCategoryNotChosen.TabIndex = 41;
            this.queueCategoryNotChosen.Text = "(Category not chosen!)";
            this.queueCategoryNotChosen.Visible = false;
            // 
            // companyCategoryNotChosen
            // 
            this.companyCategoryNotChosen.AutoSize = true;
            this.companyCategoryNotChosen.ForeColor = Color.Red;
            this.companyCategoryNotChosen.Location = new Point(381, 38);
            this.companyCategoryNotChosen.Name = "companyCategoryNotChosen";
            this.companyCategoryNotChosen.Size = new Size(114, 13);
            this.companyCategoryNotChosen.TabIndex = 40;
            this.companyCategoryNotChosen.Text = "(Category not chosen!)";
            this.companyCategoryNotChosen.Visible = false;
            // 
            // miscCategoryNotChosen
            // 
            this.miscCategoryNotChosen.AutoSize = true;
            this.miscCategoryNotChosen.ForeColor = Color.Red;
            this.miscCategoryNotChosen.Location = new Point(142, 387);
            this.miscCategoryNotChosen.Name = "miscCategoryNotChosen";
            this.miscCategoryNotChosen.Size = new Size(114, 13);
            this.miscCategoryNotChosen.TabIndex = 39;
            this.miscCategoryNotChosen.Text = "(Category not chosen!)";
            this.miscCategoryNotChosen.Visible = false;
            // 
            // notesCategoryNotChosen
            // 
            this.notesCategoryNotChosen.AutoSize = true;
            this.notesCategoryNotChosen.ForeColor = Color.Red;
            this.notesCategoryNotChosen.Location = new Point(142, 212);
            this.notesCategoryNotChosen.Name = "notesCategoryNotChosen";
            this.notesCategoryNotChosen.Size = new Size(114, 13);
            this.notesCategoryNotChosen.TabIndex = 38;
            this.notesCategoryNotChosen.Text = "(Category not chosen!)";
            this.notesCategoryNotChosen.Visible = false;
            // 
            // personCategoryNotChosen
            // 
            this.personCategoryNotChosen.AutoSize = true;
            this.personCategoryNotChosen.ForeColor = Color.Red;
            this.personCategoryNotChosen.Location = new Point(142, 38);
            this.personCategoryNotChosen.Name = "personCategoryNotChosen";
            this.personCategoryNotChosen.Size = new Size(114, 13);
            this.personCategoryNotChosen.TabIndex = 37;
            this.personCategoryNotChosen.Text = "(Category not chosen!)";
            this.personCategoryNotChosen.Visible = false;
            // 
            // miscDownButton
            // 
            this.miscDownButton.BackgroundImage = ((Image)(resources.GetObject("miscDownButton.BackgroundImage")));
            this.miscDownButton.BackgroundImageLayout = ImageLayout.Center;
            this.miscDownButton.Location = new Point(17, 432);
            this.miscDownButton.Name = "miscDownButton";
            this.miscDownButton.Size = new Size(35, 23);
            this.miscDownButton.TabIndex = 36;
            this.miscDownButton.UseVisualStyleBackColor = true;
            this.miscDownButton.Click += new EventHandler(this.miscDownButton_Click);
            // 
            // miscUpButton
            // 
            this.miscUpButton.BackgroundImage = ((Image)(resources.GetObject("miscUpButton.BackgroundImage")));
            this.miscUpButton.BackgroundImageLayout = ImageLayout.Center;
            this.miscUpButton.Location = new Point(17, 403);
            this.miscUpButton.Name = "miscUpButton";
            this.miscUpButton.Size = new Size(35, 23);
            this.miscUpButton.TabIndex = 35;
            this.miscUpButton.UseVisualStyleBackColor = true;
            this.miscUpButton.Click += new EventHandler(this.miscUpButton_Click);
            // 
            // miscLabel
            // 
            this.miscLabel.AutoSize = true;
            this.miscLabel.Location = new Point(55, 387);
            this.miscLabel.Name = "miscLabel";
            this.miscLabel.Size = new Size(74, 13);
            this.miscLabel.TabIndex = 34;
            this.miscLabel.Text = "Miscellaneous";
            // 
            // miscCheckListBox
            // 
            this.miscCheckListBox.FormattingEnabled = true;
            this.miscCheckListBox.Location = new Point(58, 403);
            this.miscCheckListBox.Name = "miscCheckListBox";
            this.miscCheckListBox.Size = new Size(198, 139);
            this.miscCheckListBox.TabIndex = 33;
            // 
            // categoryDownButton
            // 
            this.categoryDownButton.BackgroundImage = ((Image)(resources.GetObject("categoryDownButton.BackgroundImage")));
            this.categoryDownButton.BackgroundImageLayout = ImageLayout.Center;
            this.categoryDownButton.Location = new Point(36, 68);
            this.categoryDownButton.Name = "categoryDownButton";
            this.categoryDownButton.Size = new Size(35, 23);
            this.categoryDownButton.TabIndex = 32;
            this.categoryDownButton.UseVisualStyleBackColor = true;
            this.categoryDownButton.Click += new EventHandler(this.categoryDownButton_Click);
            // 
            // categoryUpButton
            // 
            this.categoryUpButton.BackgroundImage = ((Image)(resources.GetObject("categoryUpButton.BackgroundImage")));
            this.categoryUpButton.BackgroundImageLayout = ImageLayout.Center;
            this.categoryUpButton.Location = new Point(36, 39);
            this.categoryUpButton.Name = "categoryUpButton";
            this.categoryUpButton.Size = new Size(35, 23);
            this.categoryUpButton.TabIndex = 32;
            this.categoryUpButton.UseVisualStyleBackColor = true;
            this.categoryUpButton.Click += new EventHandler(this.categoryUpButton_Click);
            // 
            // categoryLabel
            // 
            this.categoryLabel.AutoSize = true;
            this.categoryLabel.Location = new Point(74, 23);
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.Size = new Size(112, 13);
            this.categoryLabel.TabIndex = 32;
            this.categoryLabel.Text = "Active Call Information";
            // 
            // categoryCheckListBox
            // 
            this.categoryCheckListBox.FormattingEnabled = true;
            this.categoryCheckListBox.Location = new Point(77, 39);
            this.categoryCheckListBox.Name = "categoryCheckListBox";
            this.categoryCheckListBox.Size = new Size(198, 139);
            this.categoryCheckListBox.TabIndex = 32;
            // 
            // ActiveCallInfoControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.activeCallGroupBox);
            this.Controls.Add(this.categoryCheckListBox);
            this.Controls.Add(this.categoryLabel);
            this.Controls.Add(this.categoryUpButton);
            this.Controls.Add(this.categoryDownButton);
            this.Name = "ActiveCallInfoControl";
            this.Size = new Size(590, 768);
            this.activeCallGroupBox.ResumeLayout(false);
            this.activeCallGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
