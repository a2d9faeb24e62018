using System.Collections.Generic;

namespace Brivevan.Cs.App.Zydesk.Controller 
{
    /// <summary>
    /// Defines a method for the Controller component to aquire information about the features applied for a given user.
    /// </summary>
    public interface IFeatureComponent
    {
        /// <summary>
        /// Gets the feature licenses of which this feature requires one.
        /// </summary>
        IEnumerable<FeatureLicense> RequiresOne
        {
            // Feature licenses of which this feature requires at least one to be enabled.
            get;
        }

        /// <summary>
        /// Gets a count of this feature.
        /// </summary>
        int FeaturesCount {get;}
    }
}
