/*
 * Provides the lists that the call-type and number-origin combo boxes bind to, one Item per enum
 * value, whose DisplayText and Value members those boxes use for display and selection.
 */
using System.Collections.Generic;
using Brivevan.Cs.Mod.CallAction.action;
using Brivevan.Cs.Mod.CallAction.modifiers;

namespace Brivevan.Cs.Mod.CallAction.configuration.controls
{
    /// <summary>
    /// A plain typed list of Item entries; it adds no members and exists as a common base for the
    /// fixed lists below.
    /// </summary>
    public class ItemDataSource<T> : List<Item<T>>
    {
        public ItemDataSource() : base()
        { }
    }

    public class CallTypeDataSource : ItemDataSource<CallTypeAllowed>
    {
        public CallTypeDataSource() :base()
        {
            // The order of these entries is the order shown in the drop-down.
            this.AddRange(new Item<CallTypeAllowed>[]
            {
                new Item<CallTypeAllowed>(CallTypeAllowed.AllCallTypes),
                new Item<CallTypeAllowed>(CallTypeAllowed.IncomingCall),
                new Item<CallTypeAllowed>(CallTypeAllowed.OutgoingCall),
 
            });
        }
    }

    public class NumberOriginDataSource: ItemDataSource<NumberOriginManager.PhoneNumberOrigin>
    {
        public NumberOriginDataSource() : base()
        {
            // Each origin value is wrapped in an Item, so the combo box binding can read its
            // DisplayText and Value.
            this.AddRange(new Item<NumberOriginManager.PhoneNumberOrigin>[]
            {
                new Item<NumberOriginManager.PhoneNumberOrigin>(NumberOriginManager.PhoneNumberOrigin.AllOrigins),
                new Item<NumberOriginManager.PhoneNumberOrigin>(NumberOriginManager.PhoneNumberOrigin.InternalOrigin),
                new Item<NumberOriginManager.PhoneNumberOrigin>(NumberOriginManager.PhoneNumberOrigin.ExternalOrigin),

            });
        }
    }
}
