/*
 * Declares the security-check contract and the enums it uses. These describe the operation being
 * checked, how widely an item applies, and whether a number is internal, external or both. A
 * device response enum reuses HTTP status values.
 */
using System;
using System.Diagnostics;

namespace Brivevan.Cs.Mod.Operator
{
    using Lib.Net.Sockets;

    public interface ISecurityProvider
    {
        bool IsAllowed(string userdn, SecurityIssue issue, SecurityGroup group);
        /// <summary>
        /// Asynchronous overload: the answer comes through callback instead of as a return value.
        /// </summary>
        void IsAllowed(string userdn, Lib.Net.GateKeeper.services.Security.Aspect aspect, Action<bool> callback);

        void HasAccess(AccessAspect aspect, Action<bool> callback);
        /// <summary>
        /// Synchronous form of HasAccess, returning the answer directly.
        /// </summary>
        bool HasAccessSync(AccessAspect aspect);

        bool IsConnected();
        /// <summary>
        /// Get the security group from a calling number (A)
        /// </summary>
        /// <returns></returns>
        SecurityGroup SolveFromNumber(string number);
    }

    [Serializable]
    public enum SecurityIssue
    {
        /// <summary>
        /// Values start at 1, so a default (zero) SecurityIssue matches no named member.
        /// </summary>
        Pick = 1,
        Forward = 2,
        CallinfoIncomming = 3,
        CallinfoOutgoing = 4,
        CallinfoOther = 5,
        Absence = 6,
        Supervisor = 7,
        Activity = 8,
        EditUser = 9,
        // name ZyDesk's group tree uses
        Users_Edit = EditUser,
	}

    public enum SecurityItemType
    {
        /// <summary>
        /// Also starts at 1, so zero is not a named item type.
        /// </summary>
        All = 1,
        SameGroup = 2,
        None = 3,
    }

    public enum SecurityGroup
    {
        /// <summary>
        /// Internal is 0, so an unset SecurityGroup reads as Internal.
        /// </summary>
        Internal = 0,
        External = 1,
        All = 2,
    }

    public enum JaldeRaDeviceResponseDescription
    {
        /// <summary>
        /// Zero is the enum default, so an unset or unparsed response reads as
        /// UnknownResponseDescription.
        /// </summary>
        UnknownResponseDescription = 0,

        /// <summary>
        ///   OK
        /// </summary>
        Ok = 200,

        /// <summary>
        ///   Bad Request
        /// </summary>
        BadRequest = 400,

        /// <summary>
        ///   Unauthorized
        /// </summary>
        Unauthorized = 401,
    }
}
