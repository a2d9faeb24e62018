/*
 * Wraps an exception raised during device handling, passes a null message to the base, and records
 * in SourceType the type where it was caught.
 */
using System;

namespace Brivevan.Cs.Mod.Devices {
    public class DeviceException : ApplicationException {

        public DeviceException(Exception pInnerException, Type pSourceType) 
        : base(null, pInnerException) {
            SourceType = pSourceType;
        }

        private Type _sourceType;

        public Type SourceType {
            get { return _sourceType; }
            set { _sourceType = value; }
        }    
    }
}
