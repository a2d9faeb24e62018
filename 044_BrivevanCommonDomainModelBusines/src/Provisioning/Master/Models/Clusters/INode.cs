using System;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters
{
    /// <summary>
    /// This interface defines a common contract for node.
    /// </summary>
    public interface INode : System.IEquatable<object>
    {
        /// <summary>
        /// Id is nullable, so a node can exist before it has an identifier.
        /// </summary>
        int? Id { get; set; }
        string Name { get; set; }
        string DisplayName { get; set; }
        string Address { get; set; }
        ServerType ServerType { get; set; }
        /// <summary>
        /// This method returns a Uri built per node rather than a stored field.
        /// </summary>
        Uri GetDeploymentManagerServerUrl();
    }
}
