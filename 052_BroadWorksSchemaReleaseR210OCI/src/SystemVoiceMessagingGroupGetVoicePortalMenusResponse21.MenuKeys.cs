namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse21SendToDistributionListMenuKeys
    {

        private string sendMessageToSelectedDistributionListField;

        private string selectDistributionListField;

        private string reviewSelectedDistributionListField;

        private string returnToPreviousMenuField;

        private string repeatMenuField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string sendMessageToSelectedDistributionList
        {
            get
            {
                return this.sendMessageToSelectedDistributionListField;
            }
            set
            {
                this.sendMessageToSelectedDistributionListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string selectDistributionList
        {
            get
            {
                return this.selectDistributionListField;
            }
            set
            {
                this.selectDistributionListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string reviewSelectedDistributionList
        {
            get
            {
                return this.reviewSelectedDistributionListField;
            }
            set
            {
                this.reviewSelectedDistributionListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string returnToPreviousMenu
        {
            get
            {
                return this.returnToPreviousMenuField;
            }
            set
            {
                this.returnToPreviousMenuField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string repeatMenu
        {
            get
            {
                return this.repeatMenuField;
            }
            set
            {
                this.repeatMenuField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse21SendToPersonMenuKeys
    {

        private string confirmSendingMessageField;

        private string cancelSendingMessageField;

        private string finishEnteringNumberWhereToSendMessageToField;

        private string finishForwardingOrSendingMessageField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string confirmSendingMessage
        {
            get
            {
                return this.confirmSendingMessageField;
            }
            set
            {
                this.confirmSendingMessageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string cancelSendingMessage
        {
            get
            {
                return this.cancelSendingMessageField;
            }
            set
            {
                this.cancelSendingMessageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string finishEnteringNumberWhereToSendMessageTo
        {
            get
            {
                return this.finishEnteringNumberWhereToSendMessageToField;
            }
            set
            {
                this.finishEnteringNumberWhereToSendMessageToField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string finishForwardingOrSendingMessage
        {
            get
            {
                return this.finishForwardingOrSendingMessageField;
            }
            set
            {
                this.finishForwardingOrSendingMessageField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse21FaxMessagingMenuKeys
    {

        private string saveFaxMessageAndSkipToNextField;

        private string previousFaxMessageField;

        private string playEnvelopeField;

        private string nextFaxMessageField;

        private string deleteFaxMessageField;

        private string printFaxMessageField;

        private string returnToPreviousMenuField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string saveFaxMessageAndSkipToNext
        {
            get
            {
                return this.saveFaxMessageAndSkipToNextField;
            }
            set
            {
                this.saveFaxMessageAndSkipToNextField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string previousFaxMessage
        {
            get
            {
                return this.previousFaxMessageField;
            }
            set
            {
                this.previousFaxMessageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string playEnvelope
        {
            get
            {
                return this.playEnvelopeField;
            }
            set
            {
                this.playEnvelopeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string nextFaxMessage
        {
            get
            {
                return this.nextFaxMessageField;
            }
            set
            {
                this.nextFaxMessageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string deleteFaxMessage
        {
            get
            {
                return this.deleteFaxMessageField;
            }
            set
            {
                this.deleteFaxMessageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string printFaxMessage
        {
            get
            {
                return this.printFaxMessageField;
            }
            set
            {
                this.printFaxMessageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string returnToPreviousMenu
        {
            get
            {
                return this.returnToPreviousMenuField;
            }
            set
            {
                this.returnToPreviousMenuField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse21MessageDepositMenuKeys
    {

        private string enableMessageDepositField;

        private string disableMessageDepositField;

        private string listenToMessageDepositStatusField;

        private string returnToPreviousMenuField;

        private string repeatMenuField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string enableMessageDeposit
        {
            get
            {
                return this.enableMessageDepositField;
            }
            set
            {
                this.enableMessageDepositField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string disableMessageDeposit
        {
            get
            {
                return this.disableMessageDepositField;
            }
            set
            {
                this.disableMessageDepositField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string listenToMessageDepositStatus
        {
            get
            {
                return this.listenToMessageDepositStatusField;
            }
            set
            {
                this.listenToMessageDepositStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string returnToPreviousMenu
        {
            get
            {
                return this.returnToPreviousMenuField;
            }
            set
            {
                this.returnToPreviousMenuField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string repeatMenu
        {
            get
            {
                return this.repeatMenuField;
            }
            set
            {
                this.repeatMenuField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse21DisableMessageDepositMenuKeys
    {

        private string disconnectAfterGreetingField;

        private string forwardAfterGreetingField;

        private string changeForwardingDestinationField;

        private string returnToPreviousMenuField;

        private string repeatMenuField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string disconnectAfterGreeting
        {
            get
            {
                return this.disconnectAfterGreetingField;
            }
            set
            {
                this.disconnectAfterGreetingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string forwardAfterGreeting
        {
            get
            {
                return this.forwardAfterGreetingField;
            }
            set
            {
                this.forwardAfterGreetingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string changeForwardingDestination
        {
            get
            {
                return this.changeForwardingDestinationField;
            }
            set
            {
                this.changeForwardingDestinationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string returnToPreviousMenu
        {
            get
            {
                return this.returnToPreviousMenuField;
            }
            set
            {
                this.returnToPreviousMenuField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string repeatMenu
        {
            get
            {
                return this.repeatMenuField;
            }
            set
            {
                this.repeatMenuField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse21PersonalAssistantMenuKeys
    {

        private string setPresenceToNoneField;

        private string setPresenceToBusinessTripField;

        private string setPresenceToGoneForTheDayField;

        private string setPresenceToLunchField;

        private string setPresenceToMeetingField;

        private string setPresenceToOutOfOfficeField;

        private string setPresenceToTemporarilyOutField;

        private string setPresenceToTrainingField;

        private string setPresenceToUnavailableField;

        private string setPresenceToVacationField;

        private string returnToPreviousMenuField;

        private string repeatMenuField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string setPresenceToNone
        {
            get
            {
                return this.setPresenceToNoneField;
            }
            set
            {
                this.setPresenceToNoneField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string setPresenceToBusinessTrip
        {
            get
            {
                return this.setPresenceToBusinessTripField;
            }
            set
            {
                this.setPresenceToBusinessTripField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string setPresenceToGoneForTheDay
        {
            get
            {
                return this.setPresenceToGoneForTheDayField;
            }
            set
            {
                this.setPresenceToGoneForTheDayField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string setPresenceToLunch
        {
            get
            {
                return this.setPresenceToLunchField;
            }
            set
            {
                this.setPresenceToLunchField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string setPresenceToMeeting
        {
            get
            {
                return this.setPresenceToMeetingField;
            }
            set
            {
                this.setPresenceToMeetingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string setPresenceToOutOfOffice
        {
            get
            {
                return this.setPresenceToOutOfOfficeField;
            }
            set
            {
                this.setPresenceToOutOfOfficeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string setPresenceToTemporarilyOut
        {
            get
            {
                return this.setPresenceToTemporarilyOutField;
            }
            set
            {
                this.setPresenceToTemporarilyOutField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string setPresenceToTraining
        {
            get
            {
                return this.setPresenceToTrainingField;
            }
            set
            {
                this.setPresenceToTrainingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string setPresenceToUnavailable
        {
            get
            {
                return this.setPresenceToUnavailableField;
            }
            set
            {
                this.setPresenceToUnavailableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string setPresenceToVacation
        {
            get
            {
                return this.setPresenceToVacationField;
            }
            set
            {
                this.setPresenceToVacationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string returnToPreviousMenu
        {
            get
            {
                return this.returnToPreviousMenuField;
            }
            set
            {
                this.returnToPreviousMenuField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string repeatMenu
        {
            get
            {
                return this.repeatMenuField;
            }
            set
            {
                this.repeatMenuField = value;
            }
        }
    }
}
