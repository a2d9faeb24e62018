/*
 * Cluster contract with a nullable Id, a Name, its Release and PortRange, and a settable list of
 * application Server entries; it extends IEquatable<object>, so implementers answer
 * Equals(object).
 */
using System.Collections.Generic;
using Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters
{
    /// <summary>
    /// This interface defines a common contract for cluster.
    /// </summary>
    public interface ICluster : System.IEquatable<object>
    {
        int? Id { get; set; }
        string Name { get; set; }
        Release Release { get; set; }
        PortRange PortRange { get; set; }
        List<Server> ApplicationServers { get; set; }
    }
}
