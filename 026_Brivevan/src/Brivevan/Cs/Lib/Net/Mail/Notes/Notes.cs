/*
 * Late-bound wrappers around the Notes COM classes, plus the shared session setup. Each wrapper
 * holds a COM object and its runtime Type and forwards calls by name through Type.InvokeMember, so
 * member names are checked only when a call is made. Session and UIWorkspace create their COM
 * objects from ProgIDs, while UIDocument, View and the other wrappers wrap objects returned by
 * earlier calls. NewSession creates both top-level objects, reads where the user's mail file
 * lives, and reports each object's state as text for error messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Brivevan.Cs.Lib.Net.Mail.Notes
{
    /// <summary>
    /// Base of all wrappers; its constructors are internal, so only this assembly can derive from
    /// it.
    /// </summary>
    public abstract class Notes
    {
        private const string logId = "Notes";

        /// <summary>
        /// t is the runtime type of o and the dispatch target of every late-bound call; both stay
        /// null when a wrapper is built around a null object.
        /// </summary>
        internal Type t;
        internal object o;

        /// <summary>
        /// Callers test this before using a wrapper built from a COM return value, since any call
        /// on a wrapper around null would throw.
        /// </summary>
        internal bool CanInvoke
        {
            get { return (o != null && t != null); }
        }

        internal Notes()
        {
        }
        /// <summary>
        /// Wraps an object returned by another Notes call; null is accepted and leaves CanInvoke
        /// false.
        /// </summary>
        internal Notes(object o)
        {
            this.o = o;
            if (o != null)
                t = o.GetType();
        }

        /// <summary>
        /// Calls a COM method by name; arguments pass through unchanged, so a wrapper argument must
        /// be unwrapped to its o first, as EditDocument and GetNextDocument do.
        /// </summary>
        protected object InvokeMethod(string method, params object[] args)
        {
            return t.InvokeMember(method, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, o, args);
        }
        /// <summary>
        /// The cast throws InvalidCastException when the result is of another type, while a null
        /// result passes through as null.
        /// </summary>
        protected T InvokeMethod<T>(string method, params object[] args) where T : class
        {
            return (T)t.InvokeMember(method, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, o, args);
        }
        protected object GetProperty(string property)
        {
            return t.InvokeMember(property, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, o, null);
        }
        protected T GetProperty<T>(string property) where T : class
        {
            return (T)t.InvokeMember(property, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, o, null);
        }
        protected void SetProperty(string property, object value)
        {
            // PutDispProperty makes InvokeMember assign the value through the COM property-put
            // call rather than a method call.
            t.InvokeMember(property, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.PutDispProperty, null, o, new object[] { value });
        }

        /// <summary>
        /// Creates the session and workspace and reads the user's home mail location. Outputs start
        /// as null or empty so they are set on every path, and an exception is logged rather than
        /// thrown. The result is true only when both objects exist, both can be invoked and nothing
        /// threw; otherwise callers build their error message from sessionState and uiworkState.
        /// </summary>
        internal static bool NewSession(out Session ns, out UIWorkspace ws, out string homeServer, out string mailServer, out string mailFile, out string sessionState, out string uiworkState)
        {
            ns = null;
            ws = null;
            homeServer = "";
            mailServer = "";
            mailFile = "";
            bool error = false;
            try
            {
                ns = new Session();
                ws = new UIWorkspace();
                // Home info is read only when both objects are usable; otherwise the three
                // location strings stay empty.
                if (ns.CanInvoke && ws.CanInvoke)
                    ns.GetHomeInfo(out homeServer, out mailServer, out mailFile);
            }
            catch (Exception ex)
            {
                Data.Log.LogExceptionLowLevel(logId, "NewSession1 error: ", ex);
                // Also catches failures from GetHomeInfo, such as a Location value without the
                // expected commas, so a bad location makes the whole call return false.
                error = true;
            }
            // Describes each object as IsNULL when its constructor threw, otherwise
            // IsNotNULL/CannotInvoke or IsNotNull/CanInvoke.
            if (ns != null)
                if (ns.CanInvoke)
                    sessionState = "IsNotNull/CanInvoke";
                else
                    sessionState = "IsNotNULL/CannotInvoke";
            else
                sessionState = "IsNULL";

            if (ws != null)
                if (ws.CanInvoke)
                    uiworkState = "IsNotNull/CanInvoke";
                else
                    uiworkState = "IsNotNULL/CannotInvoke";
            else
                uiworkState = "IsNULL";

            return (ns != null && ns.CanInvoke && ws != null && ws.CanInvoke && !error);
        }
        /// <summary>
        /// Like the first overload, but looks up the mail location of the user named by userdn in
        /// the public address books. An exception there is logged but not counted, so the result
        /// depends only on both objects being usable, and the location strings may then still be
        /// empty.
        /// </summary>
        internal static bool NewSession(string userdn, out Session ns, out UIWorkspace ws, out string homeServer, out string mailServer, out string mailFile, out string sessionState, out string uiworkState)
        {
            ns = null;
            ws = null;
            homeServer = "";
            mailServer = "";
            mailFile = "";
            try
            {
                ns = new Session();
                ws = new UIWorkspace();
                if (ns.CanInvoke && ws.CanInvoke)
                    ns.GetUserInfo(userdn, out homeServer, out mailServer, out mailFile);
            }
            catch (Exception ex)
            {
                Data.Log.LogExceptionLowLevel(logId, "NewSession2 error: ", ex);
            }
            if (ns != null)
                if (ns.CanInvoke)
                    sessionState = "IsNotNull/CanInvoke";
                else
                    sessionState = "IsNotNULL/CannotInvoke";
            else
                sessionState = "IsNULL";

            if (ws != null)
                if (ws.CanInvoke)
                    uiworkState = "IsNotNull/CanInvoke";
                else
                    uiworkState = "IsNotNULL/CannotInvoke";
            else
                uiworkState = "IsNULL";

            return (ns != null && ns.CanInvoke && ws != null && ws.CanInvoke);
        }

    }
    internal class Session : Notes
    {
        /// <summary>
        /// Creates a new Session on every read, so each access starts a new COM object.
        /// </summary>
        public static string UserName 
        {
            get
            {
                Session s = new Session();
                return s.GetUserName();
            }
        }

        /// <summary>
        /// The ProgID lookup and creation are tried twice; if the second try also fails, a plain
        /// Exception is thrown without the details of either failure.
        /// </summary>
        public Session()
        {
            try
            {
                t = Type.GetTypeFromProgID("Notes.NotesSession", null, true);
                o = Activator.CreateInstance(t);
            }
            catch
            {
                try
                {
                    t = Type.GetTypeFromProgID("Notes.NotesSession", null, true);
                    o = Activator.CreateInstance(t);
                }
                catch
                {
                    throw new Exception("Could not open Notes");
                }
            }
        }
        /// <summary>
        /// Lazy: the COM property is read and cast to object[] only when enumeration starts, and
        /// each entry is wrapped as it is yielded.
        /// </summary>
        public IEnumerable<Database> AddressBooks
        {
            get
            {
                foreach (object item in (object[])GetProperty("AddressBooks"))
                    yield return new Database(item);
            }
        }
        public string GetEnvironmentString(string pName, bool bisSystem)
        {
            return InvokeMethod<string>("GetEnvironmentString", pName, bisSystem);
        }
        public Database GetDatabase(string pServer, string pFile, bool bCreateonfail)
        {
            return new Database(InvokeMethod("GetDatabase", pServer, pFile, bCreateonfail));
        }
        public DateTime CreateDateTime(string pDate)
        {
            return new DateTime(InvokeMethod("CreateDateTime", pDate));
        }
        /// <summary>
        /// Searches each public address book's ($users) view for an exact key match on userdn and
        /// accepts the document only if its first FullName value equals userdn. The first match
        /// sets all three outputs and returns; if no book matches, all three are set to empty
        /// strings. As in GetHomeInfo, locationServer is the mail server only when MailType is "0".
        /// </summary>
        public void GetUserInfo(string userdn, out string locationServer, out string mailServer, out string mailFile)
        {
            foreach (Database db in AddressBooks)
            {
                if (db.IsPublicAddressBook)
                {
                    db.Open();
                    View view = db.GetView("($users)");
                    Document docuser = view.GetDocumentByKey(userdn, true);
                    // A lookup that finds nothing is detected through the wrapper's CanInvoke
                    // rather than a null check.
                    if (docuser.CanInvoke)
                    {
                        Item docFullName = docuser.GetFirstItem("FullName");
                        if (docFullName.CanInvoke)
                        {
                            string[] values = docFullName.Values;
                            // string.Equals compares ordinally and case-sensitively, so the
                            // FullName value must match userdn character for character.
                            if (values.Length > 0 && values[0].Equals(userdn))
                            {
                                mailServer = docuser.GetFirstItem("MailServer").Text;
                                Item docMailType = docuser.GetFirstItem("MailType");
                                if (docMailType.CanInvoke && docMailType.Text == "0")
                                    locationServer = mailServer;
                                else
                                    locationServer = "";
                                mailFile = docuser.GetFirstItem("MailFile").Text;
                                return;
                            }
                        }
                    }
                }
            }
            locationServer = "";
            mailServer = "";
            mailFile = "";
        }
        /// <summary>
        /// Reads the Location environment value, takes the field between its first and second comma
        /// as a document ID, and loads that Location document from Names.Nsf with an empty server
        /// name. Example: "Office,ABC,rest" becomes "ABC,rest" after the first cut and "ABC" after
        /// the second. With no second comma, IndexOf returns -1 and Substring throws
        /// ArgumentOutOfRangeException, which NewSession logs.
        /// </summary>
        public void GetHomeInfo(out string locationServer, out string mailServer, out string mailFile)
        {
            string envString = GetEnvironmentString("Location", true);
            envString = envString.Substring(envString.IndexOf(",") + 1);
            string strUnid = envString.Substring(0, envString.IndexOf(","));
            Document doc = GetDatabase("", "Names.Nsf", false).GetDocumentByID(strUnid);
            mailServer = doc.GetFirstItem("MailServer").Text;
            // MailType "0" makes locationServer equal to the mail server; any other value leaves
            // it empty.
            if (doc.GetFirstItem("MailType").Text == "0")
                locationServer = mailServer;
            else
                locationServer = "";
            mailFile = doc.GetFirstItem("MailFile").Text;
        }

        public string GetUserName()
        {
            return GetProperty<string>("UserName");
        }
        
    }
    /// <summary>
    /// Wraps a NotesUIWorkspace without the retry Session has; if the ProgID is not registered,
    /// GetTypeFromProgID returns null and CreateInstance throws.
    /// </summary>
    internal class UIWorkspace : Notes
    {
        public UIWorkspace()
        {
            t = Type.GetTypeFromProgID("Notes.NotesUiWorkspace");
            o = Activator.CreateInstance(t);
        }
        public UIDocument EditDocument(bool editMode, Document notesDocument)
        {
            // Unwraps the document so the workspace receives the Notes object itself, then wraps
            // the returned editor object.
            return new UIDocument(InvokeMethod("EditDocument", editMode, notesDocument.o));
        }
    }
    /// <summary>
    /// Public because Memo's public CreateNew methods return it.
    /// </summary>
    public class UIDocument : Notes
    {
        public UIDocument(object o) : base(o) { }
        public void GotoField(string fieldName)
        {
            InvokeMethod("GotoField", fieldName);
        }
    }
    /// <summary>
    /// Each lookup result is wrapped as a Document, so callers check CanInvoke rather than null to
    /// see whether anything was found.
    /// </summary>
    internal class View : Notes
    {
        public View(object o) : base(o) { }
        public Document GetDocumentByKey(object Keys, bool bExact)
        {
            return new Document(InvokeMethod("GetDocumentByKey", Keys, bExact));
        }
        public Document GetFirstDocument()
        {
            return new Document(InvokeMethod("GetFirstDocument"));
        }
        public Document GetNextDocument(Document pICurrent)
        {
            return new Document(InvokeMethod("GetNextDocument", pICurrent.o));
        }
    }
}
