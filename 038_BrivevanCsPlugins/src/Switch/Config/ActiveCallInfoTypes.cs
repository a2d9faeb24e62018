/*
 * Enumerates active-call information fields: call data, caller contact and address details, IVR
 * digits, priority, customer data and queue attributes.
 */
using Brivevan.Cs.App.Zydesk;
namespace Brivevan.Cs.Plugins.Switch.Config
{
    public enum ActiveCallInfoTypes
    {
        category, person, notes, queue, miscellaneous, callback, forward, unifiedpresence, name, number,
        email, phonetype, country, city, postalcode, street, company, orginization, department, title, info,
        ivrdigits, priority, custid, custsegname, queuecolor, queuename, queuetime
    }
}
