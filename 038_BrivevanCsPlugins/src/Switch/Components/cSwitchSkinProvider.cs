/*
 * Makes contact center buttons and the contact center view skinnable: once the required
 * SkinProvider is available, Init hands it one callback per skin identifier, each turning a skin
 * string into a font, color or integer and writing it to a property of a ContactCenterButton or
 * ContactCenter. None of the callbacks run here; Init only registers them.
 */
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ContactCenter;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    public class cSwitchSkinProvider : FeatureComponent<cSwitchSkinProvider>
    {
        /// <summary>
        /// Passes two FeatureLicense values to the base and declares the SkinProvider dependency,
        /// which Init later reads back with GetArgument&lt;SkinProvider&gt;().
        /// </summary>
        public cSwitchSkinProvider()
            : base(FeatureLicense.SwitchGold,
                   FeatureLicense.Agenten) {
            base.RequireFeatureComponent<SkinProvider, Brivevan.Cs.App.Zydesk.Features.Skins.Components.cSkinProvider>();
        }

        /// <summary>
        /// The component is its own data object, matching the generic argument of its base class.
        /// </summary>
        protected override void Init(out cSwitchSkinProvider data) {
            data = this;

            SkinProvider sp = base.GetArgument<SkinProvider>();

            // Unlike the setter registrations below, this one passes only a function from a button
            // to its Name.
            sp.Register<ContactCenterButton>(SkinIdentifiers.SwitchContactCenterButton,
                                             f => f.Name);
            // The lambda builds a new Arial Font of 9 pixels (GraphicsUnit.Pixel, not points) on
            // every call and passes it with the string to the instance method FontFromString,
            // while colors go through the static ColorFromString.
            sp.Register<ContactCenterButton>(SkinIdentifiers.DialPadButtonFont,
                                             (b, s) => b.Font =
                                                       sp.FontFromString(s, new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Pixel)));
            sp.Register<ContactCenterButton>(SkinIdentifiers.DialPadButtonForeColor,
                                             (b, s) => b.ForeColor = SkinProvider.ColorFromString(s));
            sp.Register<ContactCenterButton>(SkinIdentifiers.DialPadButtonBackColor,
                                             (b, s) => b.BackColor = SkinProvider.ColorFromString(s));
            sp.Register<ContactCenterButton>(SkinIdentifiers.DialPadButtonBackColor2,
                                             (b, s) => b.BackColor2 = SkinProvider.ColorFromString(s));
            sp.Register<ContactCenterButton>(SkinIdentifiers.DialPadButtonDisabledBackColor,
                                             (b, s) => b.DisabledBackColor = SkinProvider.ColorFromString(s));
            sp.Register<ContactCenterButton>(SkinIdentifiers.DialPadButtonDisabledBackColor2,
                                             (b, s) => b.DisabledBackColor2 = SkinProvider.ColorFromString(s));
            sp.Register<ContactCenterButton>(SkinIdentifiers.DialPadButtonHoverColor,
                                             (b, s) => b.HoverColor = SkinProvider.ColorFromString(s));
            sp.Register<ContactCenterButton>(SkinIdentifiers.DialPadButtonHoverColor2,
                                             (b, s) => b.HoverColor2 = SkinProvider.ColorFromString(s));
            sp.Register<ContactCenterButton>(SkinIdentifiers.DialPadButtonPressColor,
                                             (b, s) => b.PressColor = SkinProvider.ColorFromString(s));
            sp.Register<ContactCenterButton>(SkinIdentifiers.DialPadButtonPressColor2,
                                             (b, s) => b.PressColor2 = SkinProvider.ColorFromString(s));
            sp.Register<ContactCenterButton>(SkinIdentifiers.DialPadButtonCheckedColor,
                                             (b, s) => b.CheckedColor = SkinProvider.ColorFromString(s));
            sp.Register<ContactCenterButton>(SkinIdentifiers.DialPadButtonCheckedColor2,
                                             (b, s) => b.CheckedColor2 = SkinProvider.ColorFromString(s));
            // The corner radius is parsed as an integer, with 3 passed to IntFromString alongside
            // the string.
            sp.Register<ContactCenterButton>(SkinIdentifiers.DialPadButtonCornerRadius,
                                             (b, s) => b.CornerRadius = SkinProvider.IntFromString(s, 3));
            // The remaining four identifiers target the ContactCenter itself, giving separate fore
            // and back colors for the logged-in and logged-out states.
            sp.Register<ContactCenter>(SkinIdentifiers.SwitchContactCenterLoggedInForeColor,
                                       (cs, s) => cs.LoggedInForeColor = SkinProvider.ColorFromString(s));
            sp.Register<ContactCenter>(SkinIdentifiers.SwitchContactCenterLoggedOutForeColor,
                                       (cs, s) => cs.LoggedOutForeColor = SkinProvider.ColorFromString(s));
            sp.Register<ContactCenter>(SkinIdentifiers.SwitchContactCenterLoggedInBackColor,
                                       (cs, s) => cs.LoggedInBackColor = SkinProvider.ColorFromString(s));
            sp.Register<ContactCenter>(SkinIdentifiers.SwitchContactCenterLoggedOutBackColor,
                                       (cs, s) => cs.LoggedOutBackColor = SkinProvider.ColorFromString(s));
        }
    }
}
