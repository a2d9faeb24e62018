using System.Collections.Generic;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    /// <summary>
    /// Status of a licensed feature: Ok once verified, Available when the profile grants it.
    /// </summary>
    public enum LicenseFeatureStatus
    {
        Ok,
        Available
    }

    /// <summary>
    /// A rule over a group of licence modules that the profile licence module editor checks
    /// before saving (exactly one, at most one or at least one of them), or a group the callers
    /// use for display and function restrictions.
    /// </summary>
    public class LicenseRestriction
    {
        public enum Type
        {
            exactlyOne,
            atmostOne,
            atleastOne,
            ShowRestrictions,
            FunctionRestrictions
        }

        public readonly Type RestrictionType;
        public readonly List<LicenseModule> Names;

        public LicenseRestriction(Type restrictionType, IEnumerable<LicenseModule> names)
        {
            this.RestrictionType = restrictionType;
            this.Names = new List<LicenseModule>(names);
        }
    }

    /// <summary>
    /// Asks the subscriber of ProfileProvider.selectProfile to choose one of several profiles;
    /// the first one is chosen when the subscriber does not set another.
    /// </summary>
    public class SelectProfileArgs
    {
        public readonly List<Profile> Profiles;
        public Profile SelectedProfile { get; set; }

        public SelectProfileArgs(List<Profile> profiles)
        {
            this.Profiles = profiles;
            this.SelectedProfile = profiles.Count > 0 ? profiles[0] : null;
        }
    }

    public delegate void LanguageHandlerEventHandler<TIdentifier>(object sender, LanguageHandlerEventArgs<TIdentifier> e);
    public delegate void LanguageIdentifierEventHandler<TIdentifier>(object sender, LanguageIdentifierEventArgs<TIdentifier> e);
    public delegate void LanguageHandlerErrorEventHandler(object sender, LanguageHandlerErrorEventArgs e);
}
