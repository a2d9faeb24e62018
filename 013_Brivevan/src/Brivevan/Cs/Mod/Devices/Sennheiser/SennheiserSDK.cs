/*
 * Wraps a Process for the helper program, whose path and arguments come from resource strings.
 * Start launches it and Close releases the wrapper.
 */
using System.Diagnostics;

using System.IO;
using Brivevan.Cs.Mod.Devices.Properties;

namespace Brivevan.Cs.Mod.Devices.Sennheiser
{
    public class SennheiserSDK
    {
        

        private Process sdk;

        public SennheiserSDK()
        {
            this.sdk = new Process();
            // The resource path is appended to the working directory with nothing between them, so
            // the resource must supply the leading separator.
            this.sdk.StartInfo.FileName = Directory.GetCurrentDirectory() + Resources.sdkPath;
            this.sdk.StartInfo.Arguments = Resources.sdkArg;
            
        }

        public void Start()
        {
            this.sdk.Start();
        }

        /// <summary>
        /// Process.Close frees the component's resources without ending the process; nulling the
        /// field makes a second call do nothing.
        /// </summary>
        public void Close()
        {
            if (this.sdk != null)
            {
                this.sdk.Close();
                this.sdk = null;
            }
        }

        public Process SDK
        {
            get
            {
                return sdk;
            }
            set
            {
                this.sdk = value;
            }
        }

        
    }
}
