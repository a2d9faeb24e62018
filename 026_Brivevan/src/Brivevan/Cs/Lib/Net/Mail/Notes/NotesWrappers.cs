/*
 * Provides thin typed wrappers over late-bound Notes objects. Each class extends the Notes base,
 * which holds the raw object and offers GetProperty, SetProperty and InvokeMethod. Every wrapper
 * member forwards to the Notes member of the same name, casts simple results, and wraps object
 * results in the matching wrapper class. Returned objects are wrapped without a null check, so an
 * empty result still gives a wrapper; Document.Handle is how callers can find out.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Brivevan.Cs.Lib.Net.Mail.Notes
{
    class Database : Notes
    {
        /// <summary>
        /// The unboxing cast throws InvalidCastException if the property comes back as anything
        /// other than a boxed bool.
        /// </summary>
        public bool IsPublicAddressBook
        {
            get { return (bool)this.GetProperty("IsPublicAddressBook"); }
        }

        internal Database(object o) : base(o) { }

        /// <summary>
        /// Calls the Notes Open method with two empty string arguments.
        /// </summary>
        public void Open() { this.InvokeMethod("Open", new object[] { "", "" }); }
        internal View GetView(string pName) { return new View(this.InvokeMethod("GetView", new object[] { pName })); }

        /// <summary>
        /// Gets the document document by the document id (noteid).
        /// </summary>
        public Document GetDocumentByID(string pNoteid) { return new Document(this.InvokeMethod("GetDocumentByID", new object[] { pNoteid })); }

        /// <summary>
        /// Gets the document document by the Universal Document Id (unid).
        /// </summary>
        public Document GetDocumentByUnID(string pUnid) { return new Document(this.InvokeMethod("GetDocumentByUnID", new object[] { pUnid })); }
        /// <summary>
        /// Passes an empty argument array because the Notes CreateDocument method takes no
        /// parameters.
        /// </summary>
        public Document CreateDocument() { return new Document(this.InvokeMethod("CreateDocument", new object[] { })); }
    }

    /// <summary>
    /// Inside this namespace the name DateTime refers to this wrapper. That is why Appointment and
    /// Meeting spell out System.DateTime.
    /// </summary>
    class DateTime : Notes
    {

        public System.DateTime LSLocalTime
        {
            // Notes gives LSLocalTime as a date value, not as a handle of this wrapper type.
            get { return (System.DateTime)this.GetProperty("LSLocalTime"); }
            set { this.SetProperty("LSLocalTime", value); }
        }
        public DateTime(object o) : base(o) { }
    }

    class Document : Notes
    {
        public bool SaveMessageOnSend
        {
            get { return (bool)this.GetProperty("SaveMessageOnSend"); }
            set { this.SetProperty("SaveMessageOnSend", value); }
        }
        internal Document(object o) : base(o) { }
        /// <summary>
        /// The wrapped Notes object; null when the lookup found no document.
        /// </summary>
        public object Handle { get { return this.o; } }
        public Item GetFirstItem(string pName) { return new Item(this.InvokeMethod("GetFirstItem", new Object[] { pName })); }
        /// <summary>
        /// Returns the wrapped item so that callers such as Meeting can append values to it right
        /// after the reset.
        /// </summary>
        public Item ReplaceItemValue(string pName, object Value) { return new Item(this.InvokeMethod("ReplaceItemValue", new object[] { pName, Value })); }
        public object GetItemValue(string pName) { return this.InvokeMethod("GetItemValue", new object[] { pName }); }
        public void RemoveItem(string pName) { this.InvokeMethod("RemoveItem", new object[] { pName }); }
        public RichTextItem CreateRichTextItem(string pName) { return new RichTextItem(this.InvokeMethod("CreateRichTextItem", new object[] { pName })); }
        public void Send() { this.InvokeMethod("Send", new object[] { false }); }
    }

    class Item : Notes
    {
        public string Text { get { return this.GetProperty<string>("Text"); } }
        /// <summary>
        /// Turns each element of the Notes value array into a string. It throws if the property is
        /// not an object array or if any element is null.
        /// </summary>
        public string[] Values
        {
            get
            {
                List<string> vals = new List<string>();
                foreach (object o in this.GetProperty<object[]>("Values"))
                {
                    vals.Add(o.ToString());
                }
                return vals.ToArray();
            }
        }
        internal Item(object o) : base(o) { }
        /// <summary>
        /// Passes Values through as a single argument, so it can be either one string or an array,
        /// whichever the Notes method accepts.
        /// </summary>
        public void AppendToTextList(object Values) { this.InvokeMethod("AppendToTextList", new object[] { Values }); }
    }

    class RichTextNavigator : Notes
    {
        internal RichTextNavigator(object o) : base(o) { }
        public void SetCharOffset(int offset) { this.InvokeMethod("SetCharOffset", new object[] { offset }); }
    }

    class RichTextItem : Notes
    {
        internal RichTextItem(object o) : base(o) { }
        public void AppendText(string text) { this.InvokeMethod("AppendText", new object[] { text }); }

        /// <summary>
        /// Embeds a file in a Notes rich text item.
        /// </summary>
        /// <param name="filepath">Path to file on local filesystem.</param>
        public void EmbedObject(string filepath)
        {
            // Passes three arguments in order: the embed-type constant named in the inline
            // comment, an empty string, and the file path.
            this.InvokeMethod("EmbedObject", new object[]{
                1454, /*Constants.EMBED_ATTACHMENT*/
                string.Empty,
                filepath
                }
            );
        }
        public RichTextNavigator CreateNavigator() { return new RichTextNavigator(this.InvokeMethod("CreateNavigator", new object[] { })); }
    }
}
