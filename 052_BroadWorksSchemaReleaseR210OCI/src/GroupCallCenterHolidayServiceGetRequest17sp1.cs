namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupCallCenterHolidayServiceGetRequest17sp1 : OCIRequest
    {
        #region Fields

        private string serviceUserIdField;
        #endregion

        #region Properties

        [XmlElement(DataType = "token")]
        public string serviceUserId
        {
            get { return serviceUserIdField; }
            set { serviceUserIdField = value; }
        }
        #endregion
    }
}
