/*
 * Parses a BroadWorks user profile XML string into read-only text fields: user and group ids,
 * names, phone number, extension, department and email. The constructor walks every element at any
 * depth. It matches names without regard to case and takes the text of each element it recognizes.
 * Other elements are ignored, and a repeated element overwrites the earlier value. Fields start as
 * empty strings, so null or empty input, a missing element or a parse failure leaves those fields
 * empty rather than null.
 */
using System;
using System.IO;
using System.Xml;

using Brivevan.Cs.Lib.Data;


namespace Brivevan.Cs.Mod.Operator.PBX.Broadworks
{
  class BroadworksProfile
  {
    /// <summary>
    /// Backs Empty, an instance whose fields all stay empty strings.
    /// </summary>
    protected BroadworksProfile()
    {
      
    }
    public BroadworksProfile(string xml)
    {
      if(!string.IsNullOrEmpty(xml))
      {
        TextReader
          txtrdr = null;

        XmlTextReader
          xrdr = null;

        try
        {
          txtrdr = new StringReader(xml);
          xrdr = new XmlTextReader(txtrdr);
          // With no resolver, the reader does not fetch external entities or DTDs that the XML
          // refers to.
          xrdr.XmlResolver = null;

          while(xrdr.Read())
          {
            if(xrdr.NodeType == XmlNodeType.Element)
            {
              // Lowercased first, so UserID, userId and USERID all match.
              string
                element = xrdr.Name.ToLower();

              if(element.Equals("userid"))
              {
                // ReadString takes the element's text content; an element with no text gives an
                // empty string.
                userID = xrdr.ReadString();
              }
              else if(element.Equals("groupid"))
              {
                groupID = xrdr.ReadString();
              }
              else if(element.Equals("lastname"))
              {
                lastName = xrdr.ReadString();
              }
              else if(element.Equals("firstname"))
              {
                firstName = xrdr.ReadString();
              }
              else if(element.Equals("phonenumber"))
              {
                phoneNumber = xrdr.ReadString();
              }
              else if(element.Equals("extension"))
              {
                extension = xrdr.ReadString();
              }
              else if(element.Equals("department"))
              {
                department = xrdr.ReadString();
              }
              else if(element.Equals("emailaddress"))
              {
                email = xrdr.ReadString();
              }
            }
          }
          
        }
        catch(Exception ex)
        {
          // Any exception stops parsing and is only logged; fields read before the failure keep
          // their values.
          Log.LogExceptionLowLevel("BroadWorksProfile", "Exception caught parsing Broadworks profile", ex);
        }
      }
    }

    /// <summary>
    /// Shared instance; its getters all return empty strings.
    /// </summary>
    public static readonly
      BroadworksProfile
        Empty = new BroadworksProfile();

    private string
      userID = "",
      groupID = "",
      lastName = "",
      firstName = "",
      phoneNumber = "",
      extension = "",
      department = "",
      email = "";

    public string UserID
    {
      get { return this.userID; }
    }

    public string GroupID
    {
      get { return this.groupID; }
    }

    public string LastName
    {
      get { return this.lastName; }
    }

    public string FirstName
    {
      get { return this.firstName; }
    }

    public string PhoneNumber
    {
      get { return this.phoneNumber; }
    }

    public string Extension
    {
      get { return this.extension; }
    }

    public string Department
    {
      get { return this.department; }
    }

    public string Email
    {
      get { return this.email; }
    }



  }
}
