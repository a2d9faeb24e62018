/*
 * Keeps a local snapshot of one contact's display name, availability, activity text, note and
 * phone list, filled from UCC API presence events. After construction, Advise subscribes to
 * presentity and contact events. Presentity events announce category contexts, which are advised
 * so that instance additions arrive; each added instance is advised in turn so its value changes
 * reach OnCategoryInstanceValueModified. That handler routes by category name to
 * ProcessContactCard, ProcessState or ProcessNote, which write the shared fields and raise
 * OnContactUpdated only when a stored value changed. Callers read the snapshot through the
 * properties, the two ToString forms or ToSubscription.
 */
namespace EvnoVo
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Xml;
    using System.Runtime.CompilerServices;
    using Microsoft.Office.Interop.UccApi;

    /// <summary>
    /// Internal class to represent an OCS contact
    /// </summary>
    internal class Contact : 
        _IUccCategoryContextEvents, 
        _IUccPresentityEvents, 
        _IUccCategoryInstanceEvents, 
        _IUccContactEvents
    {
        /// <summary>
        /// Owning client, used to report errors and debug text and for its SipUri, which is
        /// compared with presentity URIs to recognise the local user.
        /// </summary>
        private OcsClient mObjClient;
        /// <summary>
        /// Presentity and contact are the two event sources attached in Advise and detached in
        /// Unadvise; the contact also supplies the URI and the group membership read by the
        /// properties.
        /// </summary>
        private UccPresentity mObjPresentity;
        private UccContact mObjContact;

        // Basic Information
        private string mStrDisplayName = "";
        /// <summary>
        /// The three state fields are written together by processAggregateState; mStrState may then
        /// be overwritten by an activity custom string, so it can differ from the text derived from
        /// mEnumState.
        /// </summary>
        private ContactState mEnumState;
        private int mIntState;
        private string mStrState = "";
        private string mStrNote = "";
        /// <summary>
        /// Replaced wholesale by ProcessContactCard whenever a card carries at least one phone;
        /// Phones returns this same list instance rather than a copy.
        /// </summary>
        private List<Phone> mLstPhones = new List<Phone>();

        // Contact Updated event
        public event ContactUpdatedEventHandler OnContactUpdated;
        public delegate void ContactUpdatedEventHandler(Contact c);

        /// <summary>
        /// Any exception thrown by a subscriber is caught here, so it never propagates back into
        /// the UCC callback that led to the update.
        /// </summary>
        internal void RaiseContactUpdated()
        {
            try
            {
                if (this.OnContactUpdated != null)
                {
                    this.OnContactUpdated(this);
                }
            }
            catch 
            { 
            }
        }

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="c">UccContact</param>
        /// <param name="p">UccPresentity</param>
        /// <param name="objClient">OcsClient</param>
        public Contact(UccContact c, UccPresentity p, OcsClient objClient)
        {
            // Only stores the three references: no events flow until Advise is called, and name,
            // state, note and phones stay empty until the first category values arrive.
            try
            {
                mObjContact = c;
                mObjPresentity = p;
                mObjClient = objClient;
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                if (mObjClient != null)
                {
                    mObjClient.RaiseInternalError("Contact constructor => ComException: " + comEx.ToString());
                }
            }
            catch (System.Exception ex)
            {
                if (mObjClient != null)
                {
                    mObjClient.RaiseInternalError("Contact constructor => Exception: " + ex.ToString());
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns the SIP URI for this presentity
        /// </summary>
        public string SipUri
        {
            get
            {
                try
                {
                    // Any failure reading the URI, including a null contact, yields an empty
                    // string instead of an exception.
                    return ((IUccUri)mObjContact.Uri).Value;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Returns the DisplayName
        /// </summary>
        public string DisplayName
        {
            get
            {
                return mStrDisplayName;
            }
        }

        /// <summary>
        /// Returns the Availability as an enum (ContactState)
        /// </summary>
        public ContactState State
        {
            get
            {
                return mEnumState;
            }
        }

        /// <summary>
        /// Returns the Availability as an integer value
        /// </summary>
        public int StateValue
        {
            get
            {
                return mIntState;
            }
        }

        /// <summary>
        /// Returns the availability as a string
        /// </summary>
        public string StateString
        {
            get
            {
                // Before any state event mStrState is empty, so callers see "Unknown" rather than
                // a blank.
                if (mStrState == "")
                {
                    return "Unknown";
                }
                else
                {
                    return mStrState;
                }
            }
        }

        /// <summary>
        /// Returns the contact's note
        /// </summary>
        public string Note
        {
            get
            {
                return mStrNote;
            }
        }

        /// <summary>
        /// Returns the number of groups this contact belongs to
        /// </summary>
        private int NumOfGroups
        {
            // Falls back to 0 when the group collection cannot be read.
            get
            {
                try
                {
                    return mObjContact.Groups.Count;
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns if this contact is a group contact
        /// </summary>
        public bool IsGroupContact
        {
            // A contact counts as a group contact when it belongs to at least one group; if the
            // collection cannot be read, the answer is true, not false.
            get
            {
                try
                {
                    return (mObjContact.Groups.Count > 0);
                }
                catch
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Returns the list of phones
        /// </summary>
        public List<Phone> Phones
        {
            get
            {
                return mLstPhones;
            }
        }

        /// <summary>
        /// Returns the contact's Presentity
        /// </summary>
        public UccPresentity Presentity
        {
            get
            {
                return mObjPresentity;
            }
        }

        /// <summary>
        /// Unlike SipUri, this reads the contact URI with no guard, so a failing COM call
        /// propagates to the caller.
        /// </summary>
        public UccUri uccuri
        {
            get
            {
                return mObjContact.Uri;
            }
        }

        /// <summary>
        /// Overriding the ToString() function for this object
        /// </summary>
        /// <returns>Returns a string representation of the object</returns>
        public override string ToString()
        {
            // Multi-line form: name, URI and state text, then one line per stored phone.
            StringBuilder s = new StringBuilder();

            s.Append(string.Format("{0}\r\n", this.DisplayName));
            s.Append(string.Format("Uri: {0}\r\n", this.SipUri));
            s.Append(string.Format("State: {0}\r\n", this.StateString));

            foreach (Phone p in this.mLstPhones)
            {
                s.Append(string.Format("Phone {0}\r\n", p.ToString()));
            }

            return s.ToString();
        }

        /// <summary>
        /// Returns a string representation, fully on 1 line
        /// </summary>
        /// <returns>Returns a string representation. This is useful for outputing the results on 1 line, as in debug listings</returns>
        public string ToString_1Line() 
        {
            // Single-line form that also lists group names; each phone is appended followed by a
            // space.
            string s = DisplayName + "(" + SipUri + ")" + "  -  " + this.StateString + ". " +
                "Groups: " + this.GroupNames;

            foreach (Phone p in mLstPhones)
            {
                s = s + string.Format("Phone {0} ", p.ToString());
            }

            return s;
        }

        /// <summary>
        /// Returns a Subscription object which is a public representaiton of this internal object
        /// </summary>
        /// <returns></returns>
        public Subscription ToSubscription()
        {
            // Builds the public snapshot from the current field values; group names and group
            // count are read from the live COM collection at the moment of the call.
            return new Subscription(
                this.SipUri,
                this.IsGroupContact,
                this.DisplayName,
                this.StateValue,
                this.State,
                this.StateString, 
                this.Note, 
                this.mLstPhones, 
                this.GroupNames, 
                NumOfGroups);
        }

        /// <summary>
        /// Builds a comma-separated list, e.g. groups A and B give "A, B"; the isFirst flag keeps
        /// the separator off the front. A COM failure part way returns whatever was built so far,
        /// or an empty string.
        /// </summary>
        private string GroupNames
        {
            get
            {
                string s = "";

                try
                {
                    IUccCollection objCol = mObjContact.Groups;

                    if ( (objCol != null) && (objCol.Count >0) )
                    {
                        bool isFirst = true;
                        foreach (IUccGroup objGroup in objCol)
                        {
                            if (isFirst)
                            {
                                s = s + objGroup.Name;
                                isFirst = false;
                            }
                            else
                            {
                                s = s + ", " + objGroup.Name;
                            }
                        }
                    }
                }
                catch { }

                return s;
            }
        }

        /// <summary>
        /// Returns the list of groups that this contact belongs to
        /// </summary>
        public List<string> ContactGroups
        {

            // Same traversal as GroupNames but returns the names as a list; an unreadable
            // collection gives an empty or partial list rather than an exception.
            get
            {
                List<string> s = new List<string>();

                try
                {
                    IUccCollection objCol = mObjContact.Groups;

                    if ((objCol != null) && (objCol.Count > 0))
                    {
                        foreach (IUccGroup objGroup in objCol)
                        {
                            s.Add(objGroup.Name);
                        }
                    }
                }
                catch { }

                return s;
            }
        }

        public IUccCategoryInstance PublishableCategoryInstance
        {
            get
            {
                // Casts the contact to a category instance and asks it for a publishable instance;
                // exceptions are not caught here, whereas Group.PublishableCategoryInstance
                // returns null on failure.
                return ((IUccCategoryInstance)mObjContact).CreatePublishableCategoryInstance();
            }
        }
        #region IUccEvent Handlers

        /// <summary>
        /// Subscribe to presentity and contact events
        /// </summary>
        public void Advise()
        {
            // Starts the event chain: presentity events deliver category context additions,
            // contact events deliver name and group changes. If the first Advise throws, the
            // second is skipped and the error goes to the client.
            try
            {
                Helper.Advise<_IUccPresentityEvents>(mObjPresentity, this);
                Helper.Advise<_IUccContactEvents>(mObjContact, this);
            }
            catch (System.Exception ex)
            {
                if (mObjClient != null)
                {
                    mObjClient.RaiseInternalError("Contact.Advise => Exception: " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Unsubscribe from presentity and contact events
        /// </summary>
        public void Unadvise()
        {
            // Reverses Advise in the same order; a failure on the presentity skips the contact and
            // is reported to the client.
            try
            {
                Helper.Unadvise<_IUccPresentityEvents>(mObjPresentity, this);
                Helper.Unadvise<_IUccContactEvents>(mObjContact, this);
            }
            catch (System.Exception ex)
            {
                if (mObjClient != null)
                {
                    mObjClient.RaiseInternalError("Contact.Unadvise => Exception: " + ex.ToString());
                }
            }
        }
        
        #endregion

        #region Interface OnCategoryInstanceAdded

        /// <summary>
        /// Fires on contexts advised in OnCategoryContextAdded; advising each new instance is what
        /// makes its later value changes arrive at OnCategoryInstanceValueModified.
        /// </summary>
        public void OnCategoryInstanceAdded(
            IUccCategoryContext pCategory,
            UccCategoryInstanceEvent pEventData)
        {
            try
            {
                if (!pEventData.CategoryInstance.Presentity.IsSelf)
                {
                    bool blnIsSelf = (pEventData.CategoryInstance.Presentity.Uri.Value == mObjClient.SipUri);
                }

                // For every category instance that's added, advise to monitor it
                Helper.Advise<_IUccCategoryInstanceEvents>(pEventData.CategoryInstance, this);
            }
            catch (System.Runtime.InteropServices.COMException) { }
            catch { }
        }

        #endregion

        #region Interface OnCategoryInstanceRemoved

        /// <summary>
        /// Counterpart of OnCategoryInstanceAdded: stops value-change notifications for the
        /// instance that was removed.
        /// </summary>
        public void OnCategoryInstanceRemoved(
            IUccCategoryContext pCategoryCtxt,
            UccCategoryInstanceEvent pEventData)
        {
            try
            {
                if (!pEventData.CategoryInstance.Presentity.IsSelf)
                {
                    bool blnIsSelf = (pEventData.CategoryInstance.Presentity.Uri.Value == mObjClient.SipUri);
                }

                // For every category instance that's removed, un-advise
                Helper.Unadvise<_IUccCategoryInstanceEvents>(pEventData.CategoryInstance, this);
            }
            catch (System.Runtime.InteropServices.COMException) { }
            catch { }
        }

        #endregion

        #region Interface OnCategoryContextAdded

        /// <summary>
        /// Both branches perform the same Advise, so every category context the presentity reports
        /// gets instance add and remove events whatever its name.
        /// </summary>
        public void OnCategoryContextAdded(
            UccPresentity pPresentity,
            UccCategoryContextEvent pCategoryCtxt)
        {
            try
            {
                // Check if this presentity (p) is of interest for this contact
                if (pCategoryCtxt.CategoryContext.Name == "contactCard" || pCategoryCtxt.CategoryContext.Name == "state")
                {
                    // If so, advise the relevant categories
                    Helper.Advise<_IUccCategoryContextEvents>(pCategoryCtxt.CategoryContext, this);
                }
                else
                {
                    // For every category instance, advise
                    Helper.Advise<_IUccCategoryContextEvents>(pCategoryCtxt.CategoryContext, this);
                }
            }
            catch (System.Runtime.InteropServices.COMException) { }
            catch { }
        }

        #endregion

        #region Interface OnCategoryContextRemoved
        /// <summary>
        /// Stops instance add and remove notifications for the context that went away.
        /// </summary>
        public void OnCategoryContextRemoved(
            UccPresentity pPresentity,
            UccCategoryContextEvent pCategoryCtxt)
        {
            Helper.Unadvise<_IUccCategoryContextEvents>(pCategoryCtxt.CategoryContext, this);
        }
        #endregion

        #region Interface OnCategoryInstanceValueModified
        /// <summary>
        /// Central dispatcher for category value changes: the name of the instance's category
        /// context decides which part of the snapshot is updated.
        /// </summary>
        public void OnCategoryInstanceValueModified(
            IUccCategoryInstance pEventSource,
            object pEventData)
        {
            try
            {
                bool blnSelf = false;

                // Check to see if this is regarding myself or is someone else.
                if (pEventSource.CategoryContext.Presentity.IsSelf || (pEventSource.CategoryContext.Presentity.Uri.Value == mObjClient.SipUri))
                {
                    blnSelf = true;
                }

                // Context names other than the cases below match nothing and leave the snapshot
                // unchanged.
                switch (pEventSource.CategoryContext.Name)
                {
                    case "contactCard":
                        ProcessContactCard(pEventSource);
                        break;

                    case "state":
                        ProcessState(pEventSource, blnSelf);
                        break;

                    case "note":
                        ProcessNote(pEventSource);
                        break;

                    case "device":
                        // Device (endpoint capabilities) status
                        IUccPresenceDeviceInstance objDeviceItem = pEventSource as IUccPresenceDeviceInstance;
                        if (objDeviceItem == null)
                        {
                            return;
                        }
                        else
                        {
                            IUccDataCollection objCap;
                            objCap = objDeviceItem.CapabilitiesCollection;
                        }
                        break;

                    case "services":
                        IUccPresenceServicesInstance objServices = pEventSource as IUccPresenceServicesInstance;

                        if ((objServices == null) || (objServices.ServiceElements == null) || (objServices.ServiceElements.Count <= 0))
                        {
                            break;
                        }

                        IUccCollection colService;

                        // Get all the services
                        colService = objServices.ServiceElements;
                        foreach (object obj in colService)
                        {
                            Type t = obj.GetType();

                            UccPresenceServiceElement objService = obj as UccPresenceServiceElement;

                            foreach (object objCap in objService.CapabilitiesCollection)
                            {
                                Type tCap = objCap.GetType();
                            }
                        }

                        colService.GetEnumerator();
                        object item = colService[0];
                        Type objType = item.GetType();

                        break;

                    case "userProperties":

                        IUccProvisioningPolicyInstance objProperties;
                        objProperties = pEventSource as IUccProvisioningPolicyInstance;
                        if ((objProperties != null) && (string.IsNullOrEmpty(pEventSource.Value) != true))
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.XmlResolver = null;
                            xmlDoc.LoadXml(pEventSource.Value);
                        }

                        break;
                }
            }
            catch (System.Runtime.InteropServices.COMException) { }
            catch { }

        }
        #endregion

        /// <summary>
        /// The contact events interface requires these handlers; membership and name changes
        /// arriving here do not alter the stored snapshot.
        /// </summary>
        public void OnAddedToGroup(UccContact pEventSource, UccGroupMembershipEvent pEventData)
        {
        }

        public void OnContactExtensionChanged(UccContact pEventSource, object pEventData)
        {
        }

        public void OnExternalUriChanged(UccContact pEventSource, object pEventData)
        {
        }

        public void OnNameChanged(UccContact pEventSource, object pEventData)
        {
        }

        public void OnRemovedFromGroup(UccContact pEventSource, UccGroupMembershipEvent pEventData)
        {
        }


        #region Category instance event handlers
        /// <summary>
        /// The name and phone parts sit in separate try blocks, so a failure reading the name does
        /// not stop the phones from being parsed, and a single update event covers both.
        /// </summary>
        private void ProcessContactCard(IUccCategoryInstance category)
        {
            IUccPresenceContactCardInstance uccInstance;

            // Get the contact card instance object
            uccInstance = (IUccPresenceContactCardInstance)category;

            // Is there a meaningful change to any relevant properties? i.e. Display Name or Phone numbers
            bool blnUpdated = false;

            try
            {
                if (uccInstance != null)
                {
                    // User's friend name
                    if ((uccInstance.Identity != null) && (uccInstance.Identity.DisplayName != null))
                    {
                        // Update the mStrName only if they are different
                        if (mStrDisplayName != uccInstance.Identity.DisplayName)
                        {
                            // Save the display name for this subscription
                            mStrDisplayName = uccInstance.Identity.DisplayName;
                            // Set only when the incoming display name differs from the stored one,
                            // so an identical card raises nothing for the name.
                            blnUpdated = true;
                        }
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException) { }
            catch { }

            // User's phones
            try
            {
                // A card with no phones leaves the existing list untouched; a card with any phones
                // replaces it and always counts as an update, even when the numbers are the same
                // as before.
                if ((uccInstance != null) && (uccInstance.Phones != null) && (uccInstance.Phones.Count > 0))
                {
                    if (uccInstance.Phones.Count >1)
                    {
                        mObjClient.RaiseDebug(string.Format("{0}({1}) has {2} phones", this.DisplayName, this.SipUri, uccInstance.Phones.Count));
                    }

                    // Erase the existing list of phones for this contact
                    mLstPhones.Clear();
                    blnUpdated = true;

                    // Parse each phone
                    foreach (IUccPresenceContactCardPhone p in uccInstance.Phones)
                    {
                        // Per-phone try: a phone whose URL cannot be read or parsed, such as a
                        // null Url, is skipped and the remaining phones are still added.
                        try
                        {
                            string strScheme = "";
                            string strNumber = "";
                            string strAttr = "";
                            // Parsing example: "tel:123;ext=4" gives scheme "tel", number "123"
                            // and attr "ext=4"; a URL with no ":" keeps an empty scheme, and one
                            // with no ";" uses the whole remainder as the number.
                            string strWholePhone = p.Url;
                            // Parse URL by ':'
                            int index = strWholePhone.IndexOf(":");
                            // The test is index > 0, not >= 0, so a leading ":" is not treated as
                            // a scheme separator and stays in the text.
                            if (index > 0)
                            {
                                strScheme = strWholePhone.Substring(0, index);
                                strWholePhone = strWholePhone.Substring(index + 1);
                            }

                            // Parse phone number and attr
                            int attrIndex = strWholePhone.IndexOf(";");
                            // Likewise a leading ";" is not treated as a separator, and the whole
                            // text becomes the number with an empty attr.
                            if (attrIndex > 0)
                            {
                                strNumber = strWholePhone.Substring(0, attrIndex);
                                strAttr = strWholePhone.Substring(attrIndex+1);
                            }
                            else
                            {
                                strNumber = strWholePhone;
                            }

                            mLstPhones.Add( 
                                new Phone(
                                    Helper.uccPhoneTypeToPhoneType(p.Type),
                                    strScheme,
                                    strNumber,
                                    strAttr
                                )
                            );
                        }
                        catch (System.Runtime.InteropServices.COMException) { }
                        catch { }
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException) { }
            catch { }

            if (blnUpdated)
            {
                RaiseContactUpdated();
            }
        }

        /// <summary>
        /// Handles the state changed event for this contact instance
        /// </summary>
        /// <param name="category"></param>
        /// <param name="isSelf"></param>
        private void ProcessState(IUccCategoryInstance category, bool isSelf)
        {
            // If nothing interesting happens (no availability/activity/phone state changes), blnUpdated is false, which is used to determine if the object should raise an OnContactUpdated event
            bool blnUpdated = false;

            try
            {
                // Cast the category instance to a presence state instance
                IUccPresenceStateInstance state = (IUccPresenceStateInstance)category;

                bool blnIsManual = state.IsManual;

                // Only the three aggregate state types can change the snapshot; the phone type is
                // just logged and the remaining types are ignored.
                switch (state.Type)
                {
                    // Aggregate users all 
                    case UCC_PRESENCE_STATE_TYPE.PST_AGGREGATE_USER_STATE:
                        // The out value from whichever aggregate type arrives decides whether the
                        // update event fires after the switch.
                        processAggregateState(state, isSelf, out blnUpdated);
                        break;

                    // aggregate machine
                    case UCC_PRESENCE_STATE_TYPE.PST_AGGREGATE_MACHINE_STATE:
                        processAggregateState(state, isSelf, out blnUpdated);
                        break;

                    // aggregate endpoint
                    case UCC_PRESENCE_STATE_TYPE.PST_AGGREGATE_ENDPOINT_STATE:
                        processAggregateState(state, isSelf, out blnUpdated);
                        break;

                    // individual phone
                    case UCC_PRESENCE_STATE_TYPE.PST_PHONE:
                        mObjClient.RaiseDebug(string.Format("*********    Received PhonesState for {0}  **************", this.DisplayName));
                        break;

                    // category instance (?)
                    case UCC_PRESENCE_STATE_TYPE.PST_CATEGORY_INSTANCE:
                        // we should never get here, since category instances != states
                        break;

                    // not currently used
                    case UCC_PRESENCE_STATE_TYPE.PST_ACTIVITY:
                        break;

                    // not currently used
                    case UCC_PRESENCE_STATE_TYPE.PST_MANUAL_USER_STATE:
                        break;
                }
            }
            catch(System.Runtime.InteropServices.COMException)
            {
            }
            catch
            {
            }

            // If the cast or the switch throws, blnUpdated stays false and no event is raised.
            if (blnUpdated)
            {
                RaiseContactUpdated();
            }
        }

        /// <summary>
        /// Copies availability into the three state fields, then lets an activity custom string
        /// override the text. updated is set by comparing all three fields with their values
        /// captured on entry, so re-sending an unchanged state raises nothing.
        /// </summary>
        private void processAggregateState(IUccPresenceStateInstance state, bool isSelf, out bool updated)
        {
            updated = false;

            // Store the state *before* the change
            ContactState beforeEnum = this.mEnumState;
            int before = this.mIntState;
            string beforeString = this.mStrState;

            try
            {
                // Process AggregateState ========================================================
                this.mIntState = state.Availability;
                // Enum and text both derive from the raw availability via Helper; mStrState starts
                // as the enum's text and is replaced only if a matching activity has a usable
                // custom string.
                this.mEnumState = Helper.AvailabilityIntToContactState(state.Availability);
                this.mStrState = Helper.ContactStateToString(this.mEnumState);

                // If the state has Activities (more descriptive - i.e. 'In a meeting', 'noncommital', 'On the web', etc), parse that here
                IUccCollection actCollection = state.Activities;
                // If reading the activities throws, the catch below keeps the availability fields
                // already written and the change comparison still runs.
                if (actCollection.Count > 0) 
                {
                    IUccPresenceActivity objActivity;

                    // For each activity in the activity collection...
                    foreach (IUccPresenceActivity objAct in actCollection)
                    {
                        // Each activity is valid for a range of availability.  
                        objAct.GetAvailabilityRange(out int start, out int end);

                        objActivity = objAct;
                        // selectedLcId resets for each activity, so a later matching activity can
                        // replace the text chosen by an earlier one.
                        int selectedLcId = -1;

                        // If the availability is 
                        //  (1) in the relevant availability range, and
                        //  (2) there's at least 1 custom string, then...
                        if ( (state.Availability >= start) && (state.Availability <= end) && (objActivity.CustomStrings.Count > 0))
                        {
                            // For each custom string in this Activity...
                            foreach (UccLocaleString customString in objActivity.CustomStrings)
                            {
                                // Null or empty custom strings are never selected, whatever their
                                // locale.
                                if (string.IsNullOrEmpty(customString.String) == false)
                                {
                                    int thisLcId = -1; 
                                    // Prefer the string with locale 1033, then the one with locale 1030, from the list of custom strings
                                    try
                                    {
                                        thisLcId = customString.Lcid;

                                        // The first non-empty string is always taken. After that a
                                        // string replaces the current one when the current locale
                                        // is neither 1033 nor 1030, when the new one is 1033, or
                                        // when it is 1030 and the current is not 1033. Traced:
                                        // locales 1036, 1030, 1033 select each in turn; 1033 then
                                        // 1030 keeps 1033; among other locales the last one wins.
                                        if ((selectedLcId < 0) || ((selectedLcId != 1033) && (selectedLcId != 1030)) || ((thisLcId == 1033) || ((thisLcId == 1030) && (selectedLcId != 1033))))
                                        {
                                            selectedLcId = thisLcId;
                                            mStrState = customString.String;
                                        }
                                    }
                                    catch
                                    {
                                        // If reading the locale throws, the string is used only
                                        // when nothing has been selected yet for this activity.
                                        if (selectedLcId < 0)
                                        {
                                            mStrState = customString.String;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            // If there was any change to availability or activity....
            if ((beforeEnum != this.mEnumState) || (beforeString != this.mStrState) || (before != this.mIntState))
            {
                // Example: same availability but different activity text still sets updated,
                // because the string comparison differs.
                updated = true;
            }
        }

        /// <summary>
        /// The cast uses as, so a non-note instance leaves uccInstance null; the Notes read then
        /// throws into the catch and no update is raised.
        /// </summary>
        private void ProcessNote(IUccCategoryInstance category)
        {
            IUccPresenceNoteInstance uccInstance;

            uccInstance = category as IUccPresenceNoteInstance;

            // Is there a meaningful change to any relevant properties? i.e. the note text
            bool blnUpdated = false;

            try
            {
                // A Content that is not a UccLocaleString throws on the cast, ending the loop with
                // whatever had been stored so far.
                IUccCollection allNotes = uccInstance.Notes;
                if (allNotes != null)
                {
                    // For each note...
                    foreach (IUccPresenceNoteData s in allNotes)
                    {
                        // ...with stuff inside it
                        UccLocaleString localeString = (UccLocaleString)s.Content;
                        // With several notes each differing one overwrites the field in turn, so
                        // the last note in the collection is what ends up stored.
                        if (mStrNote != localeString.String)
                        {
                            this.mStrNote = localeString.String;
                            blnUpdated = true;
                        }
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException) { }
            catch { }

            if (blnUpdated)
            {
                RaiseContactUpdated();
            }
        }
        #endregion

    }


}
