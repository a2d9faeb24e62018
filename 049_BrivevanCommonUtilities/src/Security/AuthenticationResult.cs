/*
 * Data contracts for the token server's JSON replies, both inheriting the error fields of
 * BaseResult. AuthenticationResult carries a token grant, and AuthenticationValidationResult
 * carries an introspection reply. JsonProperty ties each property to its JSON key, and
 * TimeSpanConverter and EpochTimeSpanConverter turn numeric fields into times. Authenticator fills
 * these objects by deserializing response bodies. When a request fails, it instead builds them
 * with only Error and ErrorDescription set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Brivevan.Common.Utilities.Security
{
    [DataContract()]
    public class AuthenticationResult : BaseResult
    {
        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }

        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("email")]
        public string Email { get; set; }

        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("scope")]
        public AuthenticationScope Scope { get; set; }

        /// <summary>
        /// expires_in arrives as whole seconds, and TimeSpanConverter turns it into a TimeSpan, so
        /// 3600 becomes one hour.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("expires_in")]
        [JsonConverter(typeof(TimeSpanConverter))]
        public TimeSpan ExpiresIn { get; set; }

        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("tenantID")]
        public int TenantId { get; set; }

        /// <summary>
        /// With an error, only BaseResult's error text is printed. Otherwise empty string
        /// properties are skipped, while Scope, ExpiresIn and TenantId always appear, even at their
        /// defaults.
        /// </summary>
        public override string ToString()
        {
            if (HasError)
            {
                return base.ToString();
            }

            var vals = new List<string>();
            if (!string.IsNullOrEmpty(TokenType))
            {
                vals.Add(" TokenType: " + TokenType);
            }
            if (!string.IsNullOrEmpty(AccessToken))
            {
                vals.Add(" AccessToken: " + AccessToken);
            }
            if (!string.IsNullOrEmpty(RefreshToken))
            {
                vals.Add(" RefreshToken: " + RefreshToken);
            }
            if (!string.IsNullOrEmpty(Email))
            {
                vals.Add(" Email: " + Email);
            }

            vals.Add($" {nameof(Scope)}: {Scope}");
            vals.Add($" {nameof(ExpiresIn)}: {ExpiresIn}");
            vals.Add($" {nameof(TenantId)}: {TenantId}");

            // Each entry begins with a space and entries are joined with ", ", so every comma is
            // followed by two spaces, as in " TokenType: x,  Scope: y".
            return string.Join(", ", vals.ToArray()) ?? "";
        }

    }
    [DataContract()]
    public class AuthenticationValidationResult : BaseResult
    {
        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("client_id")]
        public string ClientId { get; set; }

        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("scope")]
        public AuthenticationScope Scope { get; set; }

        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("email")]
        public string Email { get; set; }

        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("ip")]
        public string IssuedByIP { get; set; }

        /// <summary>
        /// expirationEpoch holds milliseconds after the Unix epoch. EpochTimeSpanConverter turns it
        /// into a UTC DateTime, so 1500 becomes 1.5 seconds past the epoch.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("expirationEpoch")]
        [JsonConverter(typeof(EpochTimeSpanConverter))]
        public DateTime TimeIssued { get; set; }

        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("active")]
        public bool IsActive { get; set; }

        /// <summary>
        /// Mirrors AuthenticationResult.ToString. It shows the error text when HasError is true;
        /// otherwise it lists the non-empty strings and always lists Scope, TimeIssued and
        /// IsActive.
        /// </summary>
        public override string ToString()
        {
            if (HasError)
            {
                return base.ToString();
            }

            var vals = new List<string>();
            if (!string.IsNullOrEmpty(ClientId))
            {
                vals.Add(" ClientId: " + ClientId);
            }
            if (!string.IsNullOrEmpty(Email))
            {
                vals.Add(" Email: " + Email);
            }
            if (!string.IsNullOrEmpty(IssuedByIP))
            {
                vals.Add(" IssuedByIP: " + IssuedByIP);
            }

            vals.Add($" {nameof(Scope)}: {Scope}");
            vals.Add($" {nameof(TimeIssued)}: {TimeIssued}");
            vals.Add($" {nameof(IsActive)}: {IsActive}");

            return string.Join(", ", vals.ToArray()) ?? "";
        }
    }
}
