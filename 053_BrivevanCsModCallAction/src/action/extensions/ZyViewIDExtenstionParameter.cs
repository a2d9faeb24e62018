/*
 * Declares six static parameter identifiers and a single shared instance that fills the inherited
 * parameters array with them, so callers reach the set through Injector.
 */
using Brivevan.Cs.Mod.CallAction.parameter;

namespace Brivevan.Cs.Mod.CallAction.action.extensions
{
    /// <summary>
    /// Extension-Parameter (Extenstion-Feldnamen)
    /// </summary>
    public class ZyViewIDExtenstionParameter : ParameterInjector
    {
        public static readonly ParameterID CITY = new ParameterID("ID_CITY");
        /// <summary>
        /// Firma
        /// </summary>
        public static readonly ParameterID COMPANY = new ParameterID("ID_COMPANY");
        /// <summary>
        /// Name
        /// </summary>
        public static readonly ParameterID NAME = new ParameterID("ID_NAME");
        /// <summary>
        /// Rufnummer
        /// </summary>
        public static readonly ParameterID NUMBER = new ParameterID("ID_NUMBER");

        /// <summary>
        /// Straße 
        /// </summary>
        public static readonly ParameterID STREET = new ParameterID("ID_STREET");

        /// <summary>
        /// Overschrift
        /// </summary>
        public static readonly ParameterID TITLE = new ParameterID("ID_TITLE");

        /// <summary>
        /// Static fields initialize in textual order, so the six identifiers above already exist
        /// here; declaring this field before them would fill the array with nulls.
        /// </summary>
        private static ZyViewIDExtenstionParameter singleton_ = new ZyViewIDExtenstionParameter();
        /// <summary>
        /// Singelton-Instance
        /// </summary>
        public static ZyViewIDExtenstionParameter Injector
        {
            get
            {
                return singleton_;
            }
        }

        /// <summary>
        /// Being private, the constructor can run only from within the class, so singleton_ is the
        /// one instance.
        /// </summary>
        private ZyViewIDExtenstionParameter()
        {
            // Assigns the inherited parameters field, in the same order as the fields are
            // declared.
            parameters = new ParameterID[]
                {
                    CITY,
                    COMPANY,
                    NAME,
                    NUMBER,
                    STREET,
                    TITLE
                };
        }
    }
}
