/*
 * Models the XML body of a request that adds a device management file to a system SIP device type,
 * with each property serialized as an element of the same name through its private backing field.
 * No member has a Specified flag, so the bools and the two enums are written on every request,
 * while null string members are left out.
 */
using System;
using System.Xml.Serialization;
namespace BroadWorksSchema.Release.R21_0.OCI
{/// <summary>
/// Request to add a new device management file to a system Session Initiation Protocol (SIP) device type.
///          The response is either SuccessResponse or ErrorResponse.
/// </summary>
[Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SystemSIPDeviceTypeFileAddRequest14sp8 : OCIRequest
	{
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
public string deviceType
		{
			// deviceType and fileFormat are plain tokens written as given; a null value drops the
			// element rather than sending an empty one.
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
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
public string remoteFileFormat
		{
			get { return remoteFileFormatField;}
			set { remoteFileFormatField = value;}
		}
private string remoteFileFormatField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public DeviceManagementFileCategory fileCategory
		{
			// fileCategory and fileSource are enums with no Specified flag, so each request
			// carries them, falling back to the enum member whose value is zero if never assigned.
			get { return fileCategoryField;}
			set { fileCategoryField = value;}
		}
private DeviceManagementFileCategory fileCategoryField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool allowFileCustomization
		{
			get { return allowFileCustomizationField;}
			set { allowFileCustomizationField = value;}
		}
private bool allowFileCustomizationField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public DeviceTypeFileEnhancedConfigurationMode fileSource
		{
			get { return fileSourceField;}
			set { fileSourceField = value;}
		}
private DeviceTypeFileEnhancedConfigurationMode fileSourceField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public FileResource uploadFile
		{
			get { return uploadFileField;}
			set { uploadFileField = value;}
		}
private FileResource uploadFileField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool useHttpDigestAuthentication
		{
			// All four authentication-related bools are always serialized, and any left unset go
			// out as false.
			get { return useHttpDigestAuthenticationField;}
			set { useHttpDigestAuthenticationField = value;}
		}
private bool useHttpDigestAuthenticationField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool macBasedFileAuthentication
		{
			get { return macBasedFileAuthenticationField;}
			set { macBasedFileAuthenticationField = value;}
		}
private bool macBasedFileAuthenticationField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool userNamePasswordFileAuthentication
		{
			get { return userNamePasswordFileAuthenticationField;}
			set { userNamePasswordFileAuthenticationField = value;}
		}
private bool userNamePasswordFileAuthenticationField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool macInNonRequestURI
		{
			get { return macInNonRequestURIField;}
			set { macInNonRequestURIField = value;}
		}
private bool macInNonRequestURIField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
public string macFormatInNonRequestURI
		{
			// This element is not nullable here, so a null format is omitted. The modify request
			// marks the same element IsNullable and writes null as xsi:nil instead.
			get { return macFormatInNonRequestURIField;}
			set { macFormatInNonRequestURIField = value;}
		}
private string macFormatInNonRequestURIField;
}
}
