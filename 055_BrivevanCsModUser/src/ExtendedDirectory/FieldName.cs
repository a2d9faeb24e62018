/*
 * Field identifiers numbered 0 for city through 28 for unknown, followed by extra names that reuse
 * or extend those values.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory
{
    public enum FieldName
    {
        city,
        company,
        country,
        department,
        dn,
        displayname,
        name,
        office,
        postal_code,
        state,
        streetaddress,
        surname,
        title,
        fax_phonenumber,
        home_phonenumber,
        mobile_phonenumber,
        office_phonenumber,
        pager_phonenumber,
        smtp_address,
        lync_phonenumber,
        short_phonenumber,
        routingPriority,
        queueName,
        alias,
        initials,
        dn_ou1,
        nt_account,
        nt_domain,
        unknown,
        // names ZyDesk's extended-directory settings use
        loc = 29,
        /// <summary>
        /// Shares value 21 with routingPriority, so either name parses to the same value and
        /// calling ToString on that value may give either name.
        /// </summary>
        callback_priority = routingPriority,
        queue_name = queueName,
    }
}
