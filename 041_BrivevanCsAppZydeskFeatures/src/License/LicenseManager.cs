/*
 * Answers feature queries on a ladder where a higher licence covers lower ones: Time is covered by
 * Switch, Touch or Operator, Operator by Switch or Touch, and Switch by ServiceCenter or
 * ContactCenter. HasFeature is true when the base manager holds the requested feature or any
 * feature that covers it. GetFeature returns the base entry of the first covering feature it
 * finds, in a fixed order, and falls back to the requested feature. Features outside the ladder
 * pass straight to the base class.
 */
using Brivevan.Cs.Lib;

using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.License
{
    public class LicenseManager : Brivevan.Cs.Mod.ZydeskUser.LicenseManager<FeatureLicense>
    {
        #region Properties
        #endregion

        #region Ctor
        #endregion

        #region Public
        /// <summary>
        /// The checks call the base methods, so a redirect goes one step only: a Time query that
        /// finds Switch returns Switch's own entry and never goes on to ServiceCenter or
        /// ContactCenter.
        /// </summary>
        public override LicenseFeature<FeatureLicense> GetFeature(FeatureLicense feature)
        {
            switch (feature)
            {
                // The order sets the winner when several are licensed: with Touch and Operator
                // both present, Touch is returned for Time.
                case FeatureLicense.Time:
                    if (base.HasFeature(FeatureLicense.Switch))
                        return base.GetFeature(FeatureLicense.Switch);
                    else if (base.HasFeature(FeatureLicense.Touch))
                        return base.GetFeature(FeatureLicense.Touch);
                    else if (base.HasFeature(FeatureLicense.Operator))
                        return base.GetFeature(FeatureLicense.Operator);
                    else
                        return base.GetFeature(FeatureLicense.Time);

                case FeatureLicense.Operator:
                    if (base.HasFeature(FeatureLicense.Switch))
                        return base.GetFeature(FeatureLicense.Switch);
                    else if (base.HasFeature(FeatureLicense.Touch))
                        return base.GetFeature(FeatureLicense.Touch);
                    else
                        return base.GetFeature(FeatureLicense.Operator);

                // The first test returns, so the plain if below acts as else-if: with both
                // ServiceCenter and ContactCenter licensed, ServiceCenter wins.
                case FeatureLicense.Switch:
                    if (base.HasFeature(FeatureLicense.ServiceCenter))
                        return base.GetFeature(FeatureLicense.ServiceCenter);
                    if (base.HasFeature(FeatureLicense.ContactCenter))
                        return base.GetFeature(FeatureLicense.ContactCenter);
                    else return base.GetFeature(FeatureLicense.Switch);

                default:
                    return base.GetFeature(feature);
            }
        }
        /// <summary>
        /// This must match the ladder in GetFeature, so that a true answer here leads to the entry
        /// GetFeature returns for the same feature.
        /// </summary>
        public override bool HasFeature(FeatureLicense feature)
        {

            switch (feature)
            {
                // Uses the base check, so a profile that holds only ServiceCenter or ContactCenter
                // does not count as having Time here.
                case FeatureLicense.Time:
                    return base.HasFeature(FeatureLicense.Switch) ||
                           base.HasFeature(FeatureLicense.Operator) ||
                           base.HasFeature(FeatureLicense.Time) ||
                           base.HasFeature(FeatureLicense.Touch);

                case FeatureLicense.Operator:
                    return base.HasFeature(FeatureLicense.Switch) ||
                           base.HasFeature(FeatureLicense.Operator) ||
                           base.HasFeature(FeatureLicense.Touch);

                case FeatureLicense.Switch:
                    return base.HasFeature(FeatureLicense.Switch) ||
                           base.HasFeature(FeatureLicense.ServiceCenter) ||
                           base.HasFeature(FeatureLicense.ContactCenter);

                default:
                    return base.HasFeature(feature);
            }
        }
        #endregion

        #region Event Handlers
        #endregion
    }
}
