/*
 * Pairs a feature value with its license status without allowing later changes, as LicenseManager
 * stores them; ToString joins both as "feature, status".
 */
namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class LicenseFeature<T>
    {
        private T t;
        private LicenseFeatureStatus status;


        public T Feature
        {
            get
            {
                return this.t;
            }
        }
        public LicenseFeatureStatus Status
        {
            get
            {
                return this.status;
            }
        }


        public LicenseFeature(T feature, LicenseFeatureStatus status)
        {
            this.t = feature;
            this.status = status;
        }

        public override string ToString()
        {
            // A null feature concatenates as an empty string, giving ", status".
            return this.t + ", " + this.status.ToString();
        }
    }
}
