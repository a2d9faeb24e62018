using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.Mod.CallAction.action;

namespace Brivevan.Cs.Mod.CallAction.configuration.controls
{
    /// <summary>
    /// Base class for all configuration user controls
    /// </summary>
    public class ZyBaseUserControl : UserControl
    {
        /// <summary>
        /// CTOR
        /// </summary>
        public ZyBaseUserControl()
        {
        }

        /// <summary>
        /// Sets the default value of the controls
        /// </summary>
        protected virtual void SetDefaults() { }

        /// <summary>
        /// Sets the tags of the controls
        /// </summary>
        protected virtual void SetControlTags() { }

        /// <summary>
        /// Validates the control settings
        /// </summary>
        /// <returns>True if control data is valid</returns>
        public virtual bool ValidateContents()
        {
            // A control that does not override this always passes validation.
            return true;
        }

        /// <summary>
        /// Get the current values of the control
        /// </summary>
        /// <returns>Key Value pair of controls</returns>
        public virtual Dictionary<string, string> GetData()
        {
            // A control that does not override this saves no settings.
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// Sets the control values
        /// </summary>
        /// <param name="parameterKeyValue">Key Value pair of controls</param>
        public virtual void SetData(Dictionary<string, string> parameterKeyValue) { }

        /// <summary>
        /// Activated is performed when the control is shown
        /// </summary>
        public virtual void Activated() { }
    }
}
