/*
 * Models the XML body of a request that changes an existing device management file of a system SIP
 * device type. Every bool and the fileSource enum come with an XmlIgnore'd Specified flag, so only
 * values whose flag is true are written and the rest are left out of the request. The flags are
 * independent of the values, so callers must set both. Deserialization sets a flag to true only
 * when its element is present.
 */
using System;
using System.Xml.Serialization;
namespace BroadWorksSchema.Release.R21_0.OCI
{/// <summary>
/// Request to modify an existing device management file of a system Session Initiation Protocol (SIP) device type.
///          The response is either SuccessResponse or ErrorResponse.
///          <br/><br/>
///          <b>NOTE:</b> If the <b>uploadFile</b> element is missing when <b>fileSource</b> is set to “Upload”,
///  the existing <b>uploadFile</b>, if any, will be removed. This behavior applies to only “Upload” source. For other sources,
///  if <b>uploadFile</b> is omitted, the existing <b>uploadFile</b> will be retained, and ignored if sent.
/// </summary>
[Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SystemSIPDeviceTypeFileModifyRequest14sp8 : OCIRequest
	{
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
public string deviceType
		{
			// deviceType and fileFormat carry no flag; as strings they are written whenever
			// non-null.
			get { return deviceTypeField;}
			set { deviceTypeField = value;}
		}
private string deviceTypeField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
public string fileFormat
		{
			get { return fileFormatField;}
			set { fileFormatField = value;}
		}
private string fileFormatField;
[System.Xml.Serialization.XmlElementAttribute()]
public bool allowFileCustomization
		{
			get { return allowFileCustomizationField;}
			set { allowFileCustomizationField = value;}
		}
/// <summary>
/// XmlSerializer matches this flag to allowFileCustomization by the Specified suffix. With the flag
/// false, the element is skipped even if allowFileCustomization was set to true, and a stored false
/// is sent only when the flag is true.
/// </summary>
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool allowFileCustomizationSpecified
		{
			get { return allowFileCustomizationFieldSpecified;}
			set { allowFileCustomizationFieldSpecified = value;}
		}
private bool allowFileCustomizationField;
private bool allowFileCustomizationFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public DeviceTypeFileEnhancedConfigurationMode fileSource
		{
			// fileSource follows the same pattern: unless fileSourceSpecified is true, the enum
			// value is never written, whatever it holds.
			get { return fileSourceField;}
			set { fileSourceField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool fileSourceSpecified
		{
			get { return fileSourceFieldSpecified;}
			set { fileSourceFieldSpecified = value;}
		}
private DeviceTypeFileEnhancedConfigurationMode fileSourceField;
private bool fileSourceFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public FileResource uploadFile
		{
			// uploadFile has no Specified flag, so whether it appears depends only on the value
			// assigned to it.
			get { return uploadFileField;}
			set { uploadFileField = value;}
		}
private FileResource uploadFileField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool useHttpDigestAuthentication
		{
			get { return useHttpDigestAuthenticationField;}
			set { useHttpDigestAuthenticationField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool useHttpDigestAuthenticationSpecified
		{
			get { return useHttpDigestAuthenticationFieldSpecified;}
			set { useHttpDigestAuthenticationFieldSpecified = value;}
		}
/// <summary>
/// Each value field sits next to its flag field. Copying or resetting a request must carry both, or
/// a value will be silently dropped or sent.
/// </summary>
private bool useHttpDigestAuthenticationField;
private bool useHttpDigestAuthenticationFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool macBasedFileAuthentication
		{
			get { return macBasedFileAuthenticationField;}
			set { macBasedFileAuthenticationField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool macBasedFileAuthenticationSpecified
		{
			get { return macBasedFileAuthenticationFieldSpecified;}
			set { macBasedFileAuthenticationFieldSpecified = value;}
		}
private bool macBasedFileAuthenticationField;
private bool macBasedFileAuthenticationFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool userNamePasswordFileAuthentication
		{
			get { return userNamePasswordFileAuthenticationField;}
			set { userNamePasswordFileAuthenticationField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool userNamePasswordFileAuthenticationSpecified
		{
			get { return userNamePasswordFileAuthenticationFieldSpecified;}
			set { userNamePasswordFileAuthenticationFieldSpecified = value;}
		}
private bool userNamePasswordFileAuthenticationField;
private bool userNamePasswordFileAuthenticationFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool macInNonRequestURI
		{
			get { return macInNonRequestURIField;}
			set { macInNonRequestURIField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool macInNonRequestURISpecified
		{
			get { return macInNonRequestURIFieldSpecified;}
			set { macInNonRequestURIFieldSpecified = value;}
		}
private bool macInNonRequestURIField;
private bool macInNonRequestURIFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
public string macFormatInNonRequestURI
		{
			// IsNullable makes XmlSerializer write a null string as an empty element with
			// xsi:nil="true" instead of omitting it, so this element is present in every
			// serialized request. Assign a string to send a real format.
			get { return macFormatInNonRequestURIField;}
			set { macFormatInNonRequestURIField = value;}
		}
private string macFormatInNonRequestURIField;
}
}
