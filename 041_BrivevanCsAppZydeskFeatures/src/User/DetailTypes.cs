/*
 * User detail keys, valued 0 (name) to 53 (custom) by declaration order. The lowercase identifiers
 * are what Enum.ToString returns, so any text built from them keeps this casing.
 */
namespace Brivevan.Cs.App.Zydesk.Features.User
{
    public enum DetailTypes
    {
        name,
        surname,
        company,
        title,
        initials,
        managedBy,
        smtpAddress,
        faxPhonenumber,
        homePhonenumber,
        mobilPhonenumber,
        office,
        officePhonenumber,
        pagerPhonenumber,
        city,
        country,
        department,
        postalcode,
        stateProvince,
        streetaddress,
        /// <summary>
        /// The @ lets the contextual keyword alias serve as an identifier; the member's name is
        /// still alias, and its value is 19.
        /// </summary>
        @alias,
        id,
        displayname,
        dn,
        dnCN,
        dnL,
        dnST,
        dnO,
        dnOU1,
        dnOU2,
        dnOU3,
        dnOU4,
        dnC,
        dnSTREET,
        dnDC,
        ntAccount,
        ntDomain,
        keywords,
        keywordsAD,
        note,
        alternativeContact,
        location,
        groups,
        organization,
        shortphonenumber,
        lyncnumber,
        /// <summary>
        /// The category_ members, 45 to 52, sit between the plain details and custom, which stays
        /// last at 53.
        /// </summary>
        category_personal,
        category_contact,
        category_work,
        category_groups,
        category_system,
        category_favorites,
        category_search,
        category_extras,
        custom
    }
}
