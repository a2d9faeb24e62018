/*
 * Collects a user's contact details and renders them for sending as an HTML hCard, a plain-text
 * message body, a mail subject and a vCard 4.0 file in the temp folder. GenerateContactInfo must
 * run first, because it fills the public properties from the user and from three checkboxes on the
 * ContactCardControl, and the Generate_ methods read those properties. Only the vCard path reaches
 * the database: GetPicture runs PictureBase64 on a separate thread, which streams the thumbnail
 * column through ParseImageBase64. Most failures are logged under the ContactCard log id, and the
 * generators then return an empty string. UserComparer treats users as equal by display name.
 */
using System;
using System.Web.UI;
using System.Text;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Runtime.ExceptionServices;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System.Collections.Generic;


namespace Brivevan.Cs.App.Zydesk.Features.MailSend.ContactCard
{
    using File = System.IO.File;

    internal class ContactCard
    {
        private string LogId => "ContactCard";
        private ContactCardControl ccc;
        private MsSqlHandler sqlHandler;
        private LanguageConfig lang;

        public int UserId { get; private set; }
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public string FullName { get; private set; }
        public string Company { get; private set; }
        public string Title { get; private set; }
        public string PhoneNumber { get; private set; }
        public string MobileNumber { get; private set; }
        public string EmailAddress { get; private set; }
        public string Address { get; private set; }
        public Bitmap Picture { get; private set; }

        public ContactCard(ContactCardControl ccc, MsSqlHandler sqlHandler, LanguageConfig lang)
        {
            this.ccc = ccc;
            this.sqlHandler = sqlHandler;
            this.lang = lang;
        }

        /// <summary>
        /// A null user is only logged, and any earlier values stay in place. The name is split at
        /// its last space: "Anna Maria Berg" gives LastName "Berg", and FirstName is FullName with
        /// every occurrence of "Berg" removed, so "Anna Maria " with its trailing space. A name
        /// with no space becomes FirstName with an empty LastName.
        /// </summary>
        public void GenerateContactInfo(UserBase user)
        {
            if(user == null)
            {
                Log.LogOkLowLevel(LogId, "No ContactInfo Generated! User not defined."); return;
            }
            try
            {
                
                UserId = user.Id;
                FullName = user.DisplayName.Trim();

                int lastIndex = FullName.LastIndexOf(' ');

                if (lastIndex >= FullName.Length || lastIndex == -1)
                {
                    LastName = string.Empty;
                    FirstName = FullName;
                }
                else
                {
                    LastName = FullName.Substring(lastIndex + 1);
                    FirstName = FullName.Replace(LastName, "");
                }

                Title = user.Title;
                Company = user.Company;
                // IsChecked is a nullable bool, so an indeterminate (null) box counts as unchecked
                // and leaves the field empty. The HTML and text generators then skip that field.
                PhoneNumber = ccc.OfficePhoneCheckBox.IsChecked.HasValue && ccc.OfficePhoneCheckBox.IsChecked.Value ? user.OfficePhonenumber : string.Empty;
                MobileNumber = ccc.MobilePhoneCheckBox.IsChecked.HasValue && ccc.MobilePhoneCheckBox.IsChecked.Value ? user.MobilePhonenumber : string.Empty;
                EmailAddress = ccc.EmailCheckBox.IsChecked.HasValue && ccc.EmailCheckBox.IsChecked.Value ? user.Smtp : string.Empty;
                
            }
            catch (Exception eX)
            {
                Log.LogExceptionLowLevel(LogId, string.Format("Failed to parse user details for user: {0}", UserId), eX);
            }
        }

        /// <summary>
        /// HtmlTextWriter applies the attributes queued by AddAttribute and AddStyleAttribute to
        /// the next RenderBeginTag, so each attribute block must come directly before its tag. Each
        /// RenderEndTag closes the innermost open tag, so the three final calls must match the
        /// Html, Body and vcard Div opened here. The class names follow the hCard microformat.
        /// </summary>
        public string Generate_hCard()
        {


            try
            {
                StringWriter stringWriter = new StringWriter();
                using (HtmlTextWriter htmlWriter = new HtmlTextWriter(stringWriter))
                {
                    htmlWriter.RenderBeginTag(HtmlTextWriterTag.Html);
                    htmlWriter.RenderBeginTag(HtmlTextWriterTag.Body);
                    htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "vcard");
                    htmlWriter.RenderBeginTag(HtmlTextWriterTag.Div);//Start vCard

                    htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "photo");
                    // A cid: URL refers to a MIME part whose Content-ID is "pic", so the image
                    // only appears if the mail carries an attachment under that ID.
                    htmlWriter.AddAttribute(HtmlTextWriterAttribute.Src, "cid:pic");
                    htmlWriter.AddAttribute(HtmlTextWriterAttribute.Align, "left");
                    htmlWriter.AddAttribute(HtmlTextWriterAttribute.Height, "50");
                    htmlWriter.AddAttribute(HtmlTextWriterAttribute.Width, "50");
                    htmlWriter.RenderBeginTag(HtmlTextWriterTag.Img);
                    htmlWriter.RenderEndTag();


                    //FULLNAME
                    if (!string.IsNullOrEmpty(FullName))
                    {
                        htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "fn");
                        htmlWriter.AddStyleAttribute(HtmlTextWriterStyle.PaddingLeft, "1.5cm");
                        htmlWriter.RenderBeginTag(HtmlTextWriterTag.H1);
                        htmlWriter.Write(FullName);
                        htmlWriter.RenderEndTag();
                    }




                    //FIRSTNAME & LASTNAME
                    if (!string.IsNullOrEmpty(FirstName) && !string.IsNullOrEmpty(LastName))
                    {
                        htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "n");
                        htmlWriter.RenderBeginTag(HtmlTextWriterTag.Div);

                        htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "given-name");
                        htmlWriter.RenderBeginTag(HtmlTextWriterTag.Span);
                        htmlWriter.Write(lang.EntryString(LanguageIdentifiers.contactcard_firstname, "First name") + ": " + FirstName + "\n");
                        htmlWriter.RenderEndTag();
                        htmlWriter.RenderBeginTag(HtmlTextWriterTag.Br);

                        htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "family-name");
                        htmlWriter.RenderBeginTag(HtmlTextWriterTag.Span);
                        htmlWriter.Write(lang.EntryString(LanguageIdentifiers.contactcard_lastname, "Last name") + ": " + LastName);
                        htmlWriter.RenderEndTag();

                        htmlWriter.RenderEndTag();//Close FIRSTNAME & LASTNAME Div
                    }
                    

                    //TITLE
                    if (!string.IsNullOrEmpty(Title))
                    {
                        htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "title");
                        htmlWriter.RenderBeginTag(HtmlTextWriterTag.Div);
                        htmlWriter.Write(lang.EntryString(LanguageIdentifiers.contactcard_title, "Title") + ": " + Title);
                        htmlWriter.RenderEndTag();
                    }
                    

                    //COMPANY / ORG
                    if (!string.IsNullOrEmpty(Company))
                    {
                        htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "org");
                        htmlWriter.RenderBeginTag(HtmlTextWriterTag.Div);
                        htmlWriter.Write(lang.EntryString(LanguageIdentifiers.contactcard_company, "Company") + ": " + Company);
                        htmlWriter.RenderEndTag();
                    }


                    //PHONE-NUMBER : WORK
                    if (!string.IsNullOrEmpty(PhoneNumber))
                    {
                        htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "tel_office");
                        htmlWriter.RenderBeginTag(HtmlTextWriterTag.Div);
                        htmlWriter.Write(lang.EntryString(LanguageIdentifiers.contactcard_officenumber, "Office number") + ": " + PhoneNumber);
                        htmlWriter.RenderEndTag();
                    }
                    


                    //MOBILE-NUMBER : CELL
                    if (!string.IsNullOrEmpty(MobileNumber))
                    {
                        htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "tel_mobile");
                        htmlWriter.RenderBeginTag(HtmlTextWriterTag.Div);
                        htmlWriter.Write(lang.EntryString(LanguageIdentifiers.contactcard_mobilenumber, "Mobile number") + ": " + MobileNumber);
                        htmlWriter.RenderEndTag();
                    }
                    

                    //EMAIL : WORK
                    if (!string.IsNullOrEmpty(EmailAddress))
                    {
                        htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "email");
                        htmlWriter.RenderBeginTag(HtmlTextWriterTag.Div);
                        htmlWriter.Write(lang.EntryString(LanguageIdentifiers.contactcard_email, "Email") + ": "+ EmailAddress);
                        htmlWriter.RenderEndTag();
                    }
                    
                    htmlWriter.RenderEndTag();//End vCard
                    htmlWriter.RenderEndTag();//End Body
                    htmlWriter.RenderEndTag();//End Html
                }
                return stringWriter.ToString();
            }
            catch (Exception eX)
            {
                Log.LogExceptionLowLevel(LogId, string.Format("Failed to generate hCard for user: {0}", UserId), eX);
                return string.Empty;
            }
        }

        /// <summary>
        /// Replaces the [name] placeholder in the localized template: "[name]'s contact info" with
        /// FullName "Anna Berg" becomes "Anna Berg's contact info". Unlike the other generators,
        /// this method has no try/catch.
        /// </summary>
        public string Generate_Subject()
        {
                return lang.EntryString(LanguageIdentifiers.contactcard_mailsubject, "[name]'s contact info").Replace("[name]", FullName);
        }

        /// <summary>
        /// Plain-text counterpart of the hCard that writes one "label: value" line for each
        /// non-empty field, in the order name, company, title, office, mobile, email. When every
        /// field is empty it returns an empty string.
        /// </summary>
        public string Generate_Body()
        {
                try
                {
                    StringBuilder body = new StringBuilder();
                    if (!string.IsNullOrEmpty(FullName))
                    {
                        body.Append(lang.EntryString(LanguageIdentifiers.contactcard_name, "Name")).Append(": ").AppendLine(FullName);
                    }
                    if (!string.IsNullOrEmpty(Company))
                    {
                        body.Append(lang.EntryString(LanguageIdentifiers.contactcard_company, "Company")).Append(": ").AppendLine(Company);
                    }
                    if (!string.IsNullOrEmpty(Title))
                    {
                        body.Append(lang.EntryString(LanguageIdentifiers.contactcard_title, "Title")).Append(": ").AppendLine(Title);
                    }
                    if (!string.IsNullOrEmpty(PhoneNumber))
                    {
                        body.Append(lang.EntryString(LanguageIdentifiers.contactcard_officenumber, "Office number")).Append(": ").AppendLine(PhoneNumber);
                    }
                    if (!string.IsNullOrEmpty(MobileNumber))
                    {
                        body.Append(lang.EntryString(LanguageIdentifiers.contactcard_mobilenumber, "Mobile number")).Append(": ").AppendLine(MobileNumber);
                    }
                    if (!string.IsNullOrEmpty(EmailAddress))
                    {
                        body.Append(lang.EntryString(LanguageIdentifiers.contactcard_email, "Email")).Append(": ").AppendLine(EmailAddress);
                    }

                    return body.ToString();
                }
                catch(Exception eX)
                {
                    Log.LogExceptionLowLevel(LogId, string.Format("Failed to generate message body for user: {0}", UserId), eX);
                    return string.Empty;
            }

        }

        /// <summary>
        /// Unlike the HTML and text outputs, this writes every property line even when its value is
        /// empty or null, because Append and AppendLine treat null as empty. It returns the path of
        /// the written file, or an empty string on any failure, including a photo error rethrown by
        /// GetPicture.
        /// </summary>
        public string Generate_vCard()
        {
            try
            {
                StringBuilder vcard = new StringBuilder();

                vcard.AppendLine("BEGIN:VCARD");
                vcard.AppendLine("VERSION:4.0");
                vcard.Append("N;CHARSET=utf-8:").Append(LastName).Append(";").AppendLine(FirstName);//LastName ; FirstName
                vcard.Append("FN;CHARSET=utf-8:").AppendLine(FullName);//Display name
                vcard.Append("TEL;CHARSET=utf-8;TYPE=work,VOICE:").AppendLine(PhoneNumber);//Work/Office Phonenumber
                vcard.Append("TEL;CHARSET=utf-8;TYPE=cell,VOICE:").AppendLine(MobileNumber);//Cellular/Mobile phonenumber
                vcard.Append("EMAIL;CHARSET=utf-8;TYPE=PREF,INTERNET:").AppendLine(EmailAddress);//Work/Office email
                vcard.Append("TITLE;CHARSET=utf-8:").AppendLine(Title);//Occupation/Position
                vcard.Append("ORG;CHARSET=utf-8:").AppendLine(Company);//Company

                vcard.Append("ADR;CHARSET=utf-8;TYPE=WORK:;;").AppendLine(Address);

                // When no photo is found, GetPicture returns null and this line carries no data.
                vcard.Append("PHOTO;ENCODING=BASE64;TYPE=JPEG:").AppendLine(GetPicture(UserId));
                

                vcard.AppendLine("END:VCARD");

                // Spaces are stripped from the name, so "Anna Berg" yields AnnaBerg-vCard.vcf in
                // the temp folder. File.Create overwrites an earlier file with that name, and
                // disposing the StreamWriter also closes the FileStream. A null FullName throws
                // here and ends in the catch.
                string fileName = Path.GetTempPath() + FullName.Replace(" ", "") + "-vCard.vcf";
                FileStream fs = File.Create(fileName);
                using (StreamWriter writer = new StreamWriter(fs))
                {
                    writer.Write(vcard.ToString());
                }
                return fileName;
            }
            catch (Exception eX)
            {
                Log.LogExceptionLowLevel(LogId, "Error: ", eX);
                return "";
            }
        }

        /// <summary>
        /// Runs PictureBase64 on a new thread named GetPicture and blocks on Join until that thread
        /// ends, so the caller still waits for the query. An exception on that thread is captured
        /// with ExceptionDispatchInfo and rethrown here with its original stack trace; otherwise
        /// the result, which may be null, is returned.
        /// </summary>
        public string GetPicture(int id)
        {
            string imgString = string.Empty;
            ExceptionDispatchInfo error = null;
            Thread pic = new Thread(() =>
            {
                try
                {
                    imgString = PictureBase64(id);
                }
                catch (Exception eX)
                {
                    error = ExceptionDispatchInfo.Capture(eX);
                }
            });
            pic.Name = "GetPicture";
            pic.Start();
            pic.Join();
            if (error != null)
            {
                error.Throw();
            }
            return imgString;
        }

        /// <summary>
        /// Returns null when the SQL handler is closed, the id is negative or the request yields no
        /// element. Otherwise it returns the first element produced by ParseImageBase64. The query
        /// finds the workset user's extended record through usrExtendedID and reads that record's
        /// thumbnailPhoto.
        /// </summary>
        public string PictureBase64(int id)
        {
            if (sqlHandler.IsOpen && id >= 0)
            {
                Statement statement = new Statement("SELECT ux.thumbnailPhoto FROM usr_extended ux INNER JOIN usr_workset uw on uw.usrExtendedID = ux.usr_id WHERE uw.usr_id = "+ id.ToString());
                string[] imgStr = sqlHandler.Request<string>(statement, ParseImageBase64);
                if(imgStr.Length > 0)
                {
                    return imgStr[0];
                }
            }
            return null;
        }
        /// <summary>
        /// Reads the current row's thumbnailPhoto in 2048-byte chunks, moving the offset forward by
        /// each count that GetBytes returns until it returns 0. A 5000-byte photo is read as 2048,
        /// 2048 and 904 bytes, then a zero read ends the loop. The bytes are returned
        /// Base64-encoded, or null for a database NULL.
        /// </summary>
        private string ParseImageBase64(System.Data.Common.DbDataReader reader)
        {
            const int buffer = 2048;

            byte[] outbyte = new byte[buffer];
            long retval;
            long startIndex = 0;
            using (MemoryStream ms = new MemoryStream())
            {
                if (reader.IsDBNull(reader.GetOrdinal("thumbnailPhoto")))
                {
                    return null;
                }
                while ((retval = reader.GetBytes(reader.GetOrdinal("thumbnailPhoto"), startIndex, outbyte, 0, outbyte.Length)) > 0)
                {
                    ms.Write(outbyte, 0, (int)retval);
                    startIndex += retval;
                }

                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }

    /// <summary>
    /// Compares users only by DisplayName, so two distinct users with the same display name count
    /// as duplicates. The same instance or two nulls are equal; a null against a user is not.
    /// </summary>
    internal class UserComparer : IEqualityComparer<UserBase>
    {
        public bool Equals(UserBase first, UserBase second)
        {
            if (first == second) return true;
            else if(first == null || second == null) return false;
            else return first.DisplayName == second.DisplayName; 
        }

        /// <summary>
        /// Hashes the same DisplayName that Equals compares, so equal users always get equal hash
        /// codes. A null user or a null name hashes to 0.
        /// </summary>
        public int GetHashCode(UserBase user)
        {
            if (user == null) return 0;
            int hCode = user.DisplayName == null ? 0 : user.DisplayName.GetHashCode();
            return hCode;
        }
    }

}
