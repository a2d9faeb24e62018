using System;
using System.Xml.Serialization;
namespace BroadWorksSchema.Release.R21_0.OCI
{/// <summary>
/// Request to get the description of a device management file of a system Session Initiation Protocol (SIP) device type.
///          The response is either SystemSIPDeviceTypeFileGetResponse14sp8 or ErrorResponse.
///          <br/><br/>
///          <b>NOTE:</b> In response, the <b>uploadFile</b> element is returned only when <b>fileSource</b> is “Upload”.
/// </summary>
[Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SystemSIPDeviceTypeFileGetRequest14sp8 : OCIRequest
	{
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
public string deviceType
		{
			// Both fields are always written. The pair selects the one management file to
			// describe.
			get { return deviceTypeField;}
			set { deviceTypeField = value;}
		}
private string deviceTypeField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
public string fileFormat
		{
			// Per the summary, the response carries uploadFile only when that file's source is
			// Upload.
			get { return fileFormatField;}
			set { fileFormatField = value;}
		}
private string fileFormatField;
}
}
