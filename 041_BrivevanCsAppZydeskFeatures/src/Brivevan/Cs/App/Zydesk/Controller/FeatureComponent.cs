/*
 * Base for feature components, the tier that may require components of every tier, including other
 * features. Each instance carries the feature licenses passed to its constructor, exposed through
 * the IFeatureComponent interface as the RequiresOne list and its count.
 */
using System.Collections.Generic;
using Brivevan.Cs.Lib.Controller;

namespace Brivevan.Cs.App.Zydesk.Controller
{
    public abstract class FeatureComponent<T> : Brivevan.Cs.Lib.Controller.Component_v<T>, IFeatureComponent
    {
        private List<FeatureLicense> features = new List<FeatureLicense>();

        IEnumerable<FeatureLicense> IFeatureComponent.RequiresOne
        {
            get
            {
                return features;
            }
        }

        int IFeatureComponent.FeaturesCount
        {
            get
            {
                return features.Count;
            }
        }

        /// <summary>
        /// Get the value of the FeaturLicense at the index of the array on this component
        /// </summary>
        public FeatureLicense GetFeatureAt(int index)
        {
            // Indexes at or above the count return NotDefined, so with two licenses index 2 gives
            // NotDefined; a negative index still reaches the list indexer, which throws.
            if (features.Count > index)
            {
                return features[index];
            }
            return FeatureLicense.NotDefined;
        }
        public FeatureComponent(params FeatureLicense[] features)
        {
            // Passing no arguments leaves the list empty, so FeaturesCount is 0.
            this.features.AddRange(features);
        }

        public void RequirePreComponent<R, cR>() where cR : PreComponent<R>
        {
            this._RequireComponent_i<R, cR>();
        }
        public void RequireBackendComponent<R, cR>() where cR : BackendComponent<R>
        {
            this._RequireComponent_ii<R, cR>();
        }
        public void RequireLoginComponent<R, cR>() where cR : LoginComponent<R>
        {
            this._RequireComponent_iii<R, cR>();
        }
        public void RequireSetupComponent<R, cR>() where cR : SetupComponent<R>
        {
            this._RequireComponent_iv<R, cR>();
        }
        public void RequireFeatureComponent<R, cR>() where cR : FeatureComponent<R>
        {
            this._RequireComponent_v<R, cR>();
        }

    }
}
