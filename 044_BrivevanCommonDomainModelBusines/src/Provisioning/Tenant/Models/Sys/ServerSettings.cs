/*
 * Plain server connection settings with no serialization attributes; unset strings stay null, Port
 * defaults to 0 and UseSsl defaults to false.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    public class ServerSettings
    {
        public string Address { get; set; }
        public string DefaultPassword { get; set; }
        public string DefaultUserName { get; set; }
        public int Port { get; set; }
        public bool UseSsl { get; set; }
    }
}
