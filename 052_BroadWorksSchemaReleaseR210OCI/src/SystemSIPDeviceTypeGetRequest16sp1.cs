using System;
using System.Xml.Serialization;
namespace BroadWorksSchema.Release.R21_0.OCI
{/// <summary>
/// Request to get the description of a system Session Initiation Protocol (SIP) device type.
/// The response is either a SystemSIPDeviceTypeGetResponse16sp1 or an ErrorResponse.
/// </summary>
[Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SystemSIPDeviceTypeGetRequest16sp1 : OCIRequest
	{
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
public string deviceType
		{
			// This is the only field, so it is always written. Its name selects the device type
			// whose description the SystemSIPDeviceTypeGetResponse16sp1 returns.
			get { return deviceTypeField;}
			set { deviceTypeField = value;}
		}
private string deviceTypeField;
}
}
