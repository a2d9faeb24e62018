namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MeetMeConferencingConferenceSchedule
    {

        private object itemField;

        [System.Xml.Serialization.XmlElementAttribute("scheduleOneTime", typeof(MeetMeConferencingConferenceScheduleScheduleOneTime))]
        [System.Xml.Serialization.XmlElementAttribute("scheduleRecurring", typeof(MeetMeConferencingConferenceScheduleScheduleRecurring))]
        [System.Xml.Serialization.XmlElementAttribute("scheduleReservationless", typeof(MeetMeConferencingConferenceScheduleScheduleReservationless))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }
}
