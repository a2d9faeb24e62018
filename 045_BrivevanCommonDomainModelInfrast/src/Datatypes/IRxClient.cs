/*
 * Resolves a service endpoint URI for an application type, tenant and interface name.
 */
using System;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Common.Domain.Model.Infrastructure.Datatypes
{
    public interface IRxClient
    {
        /// <summary>
        /// When no interface name is given, "Request" is used.
        /// </summary>
        Uri GetServiceEndpoint(ApplicationType appType, string tenantID, string interfaceName = "Request");
    }
}
