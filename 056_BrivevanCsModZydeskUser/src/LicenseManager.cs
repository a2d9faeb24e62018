/*
 * Keeps the current license features keyed by their feature value and raises FeatureUpdate each
 * time the LicenseFeatures setter replaces the whole set. HasFeatures stays false until the first
 * assignment, even if that assignment is empty.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class LicenseManager<T>
    {
        public event EventHandler FeatureUpdate;


        private Dictionary<T, LicenseFeature<T>> features = new Dictionary<T, LicenseFeature<T>>();
        private bool hasfeatures = false;


        public bool HasFeatures
        {
            get
            {
                return this.hasfeatures;
            }
        }
        public IEnumerable<LicenseFeature<T>> LicenseFeatures
        {
            get
            {
                return this.features.Values;
            }

            set
            {
                this.features.Clear();
                foreach( var f in value)
                {
                    // Add throws on a duplicate feature, which leaves the dictionary partly filled
                    // and leaves the flag and the event untouched.
                    this.features.Add(f.Feature, f);
                }
                this.hasfeatures = true;
                this.OnFeatureOpdate(EventArgs.Empty);
            }
        }


        public virtual bool HasFeature(T feature)
        {
            return this.features.ContainsKey(feature);
        }
        public virtual LicenseFeature<T> GetFeature(T feature)
        {
            // The indexer throws KeyNotFoundException for an absent feature, so check HasFeature
            // first.
            return this.features[feature];
        }


        protected virtual void OnFeatureOpdate(EventArgs e)
        {
            if( this.FeatureUpdate != null )
            {
                this.FeatureUpdate(this, e);
            }
        }
    }
}
