using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Multitenancy
{
    /// <summary>
    /// Exception to throw when something is wrong with the configuration of a Tenant.
    /// </summary>
    public class TenantConfigurationException : Exception
    {
        public TenantConfigurationException()
        {
        }

        public TenantConfigurationException(string message)
            : base(message)
        {
        }

        public TenantConfigurationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Serialization constructor, so the exception can be rebuilt from serialized data. Derived
        /// types can chain to it.
        /// </summary>
        protected TenantConfigurationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
