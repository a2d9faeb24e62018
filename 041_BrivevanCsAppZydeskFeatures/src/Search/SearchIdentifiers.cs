/*
 * Search field identifiers. Undefined is -1 and All is 0; the rest count up from 1 in declaration
 * order.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Search
{
    public enum SearchIdentifiers
    {
        Undefined = -1,

        All = 0,

        Usr_DisplayName,

        Usr_Name,

        Usr_Surname,

        Usr_OfficePhonenumber,

        Usr_MobilePhonenumber,

        Usr_Department,

        Usr_Country,

        Usr_City,

        Usr_Alias,

        Usr_Smtp,

        Usr_Groups,

        Usr_Keywords,

        Entry_Subject,

        Usr_Dn,

        Usr_Office,

        Usr_Company,

        Usr_Title,

        Usr_ManagedBy,

        Usr_Phonenumber,

        Usr_StateProvince,

        Usr_Address,

        Usr_OfficeShortPhonenumber,

        Usr_DisplayName_Soundex,

        Usr_PagerPhonenumber,

        Usr_FaxPhonenumber,

        Usr_HomePhonenumber,

        Usr_LyncPhonenumber,

        Usr_FirstName_Soundex,

        /// <summary>
        /// The last member, valued 29 (Usr_DisplayName is 1). Appending keeps earlier values, but
        /// inserting a member shifts every later one.
        /// </summary>
        Usr_LastName_Soundex
    }
}
