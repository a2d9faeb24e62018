/*
 * Talks to a token server. Each Get…Uri method joins the base address, an endpoint path and an
 * escaped query. The matching async method passes that string to Post<T>, which splits it at the
 * first '?' and posts the query as the body. Replies become AuthenticationResult,
 * AuthenticationValidationResult or BaseResult, and HTTP failures are recorded in Error rather
 * than thrown. Overloads that take an AuthenticationResult already holding an error pass that
 * error on without making a request.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Brivevan.Common.Utilities.Security
{
    /// <summary>
    /// Client for the token server; every operation is a POST with its parameters in a form body,
    /// so the address that proxies and servers log holds no password, secret or token.
    /// </summary>
    public class Authenticator
    {
        private string _AuthUri;

        /// <summary>
        /// Static, so every instance and every call share one client and its connection pool.
        /// </summary>
        private static readonly HttpClient _HttpClient = new HttpClient();

        public Authenticator(string authenticationServerUri)
        {
            // The base address must not be null. A missing trailing slash is added, so "base" and
            // "base/" both lead to "base/token".
            _AuthUri = authenticationServerUri;

            if (!_AuthUri.EndsWith("/", StringComparison.InvariantCultureIgnoreCase))
            {
                _AuthUri += "/";
            }
        }

        /// <summary>
        /// This address is returned to the caller and is never sent by this class. scope goes in as
        /// lower-cased ToString text without escaping; the other values go through Encode.
        /// </summary>
        public string GetLoginUri(string clientId, string state, AuthenticationScope scope, string callbackUri)
        {
            return _AuthUri + "login.jsp?state=" + Encode(state) + "&scope=" + scope.ToString().ToLower() + "&callback=" + Encode(callbackUri) + "&client=" + Encode(clientId);
        }

        public async Task<AuthenticationResult> AuthenticateCode(string clientId, string clientSecret, string code, string redirectUri = "None")
        {
            return await Post<AuthenticationResult>(GetAuthentactionCodeUri(clientId, clientSecret, code, redirectUri));
        }

        public string GetAuthentactionCodeUri(string clientId, string clientSecret, string code, string redirectUri)
        {
            return _AuthUri + "token?grant_type=authorization_code&client_id=" + Encode(clientId) + "&client_secret=" + Encode(clientSecret) + "&code=" + Encode(code) + "&redirect_uri=" + Encode(redirectUri);
        }

        public async Task<AuthenticationResult> Authenticate(string clientId, string clientSecret, AuthenticationScope scope, string userName, string password)
        {
            return await Post<AuthenticationResult>(GetGrantPasswordUri(clientId, clientSecret, scope, userName, password));
        }

        public string GetGrantPasswordUri(string clientId, string clientSecret, AuthenticationScope scope, string userName, string password)
        {
            return _AuthUri + "token?grant_type=password&client_id=" + Encode(clientId) + "&client_secret=" + Encode(clientSecret) + "&scope=" + scope.ToString().ToLower() + "&username=" + Encode(userName) + "&password=" + Encode(password);
        }

        public string GetGrantPasswordUri(string clientId, string clientSecret, AuthenticationScope scope)
        {
            return _AuthUri + "token?grant_type=password&client_id=" + Encode(clientId) + "&client_secret=" + Encode(clientSecret) + "&scope=" + scope.ToString().ToLower();
        }

        /// <summary>
        /// An errored input is returned unchanged. Otherwise its refresh token, scope and tenant
        /// are sent. A null reply, which comes from an unreadable success body, is returned as
        /// null.
        /// </summary>
        public async Task<AuthenticationResult> RefreshToken(string clientId, string clientSecret, AuthenticationResult authenticationResult)
        {
            if (authenticationResult.HasError)
            {
                return authenticationResult;
            }

            var result = await RefreshToken(clientId, clientSecret, authenticationResult.Scope, authenticationResult.RefreshToken, authenticationResult.TenantId);

            if (result != null)
            {
                // These four values are copied from the input over whatever the reply held, so the
                // result can be passed directly to the next refresh.
                result.TenantId = authenticationResult.TenantId;
                result.Email = authenticationResult.Email;
                result.RefreshToken = authenticationResult.RefreshToken;
                result.Scope = authenticationResult.Scope;
            }

            return result;
        }

        public async Task<AuthenticationResult> RefreshToken(string clientId, string clientSecret, AuthenticationScope scope, string refreshToken, int tenantId)
        {
            return await Post<AuthenticationResult>(GetRefreshTokenUri(clientId, clientSecret, scope, refreshToken, tenantId));
        }

        public string GetRefreshTokenUri(string clientId, string clientSecret, AuthenticationScope scope, string refreshToken, int tenantId)
        {
            return $"{_AuthUri}token?grant_type=refresh_token&client_id={Encode(clientId)}&client_secret={Encode(clientSecret)}&scope={scope.ToString().ToLower()}&refresh_token={Encode(refreshToken)}&tenantid={tenantId}";
        }

        public async Task<AuthenticationValidationResult> ValidateToken(string clientId, string clientSecret, AuthenticationResult authenticationResult)
        {
            // The stored error is copied into a new validation result, and no request is made.
            if (authenticationResult.HasError)
            {
                return new AuthenticationValidationResult { Error = authenticationResult.Error, ErrorDescription = authenticationResult.ErrorDescription };
            }

            return await ValidateToken(clientId, clientSecret, authenticationResult.AccessToken);
        }

        public async Task<AuthenticationValidationResult> ValidateToken(string clientId, string clientSecret, string accessToken)
        {
            return await Post<AuthenticationValidationResult>(GetValidateTokenUri(clientId, clientSecret, accessToken));
        }

        public string GetValidateTokenUri(string clientId, string clientSecret, string accessToken)
        {
            return _AuthUri + "token/introspection?token=" + Encode(accessToken) + "&client_id=" + Encode(clientId) + "&client_secret=" + Encode(clientSecret);
        }

        public async Task<BaseResult> RevokeToken(string clientId, string clientSecret, AuthenticationResult authenticationResult)
        {
            if (authenticationResult.HasError)
            {
                return authenticationResult;
            }

            return await RevokeToken(clientId, clientSecret, authenticationResult.AccessToken);
        }

        public async Task<BaseResult> RevokeToken(string clientId, string clientSecret, string accessToken)
        {
            BaseResult baseResult;
            var uri = GetRevokeTokenUri(clientId, clientSecret, accessToken);
            // Only the status code is checked and the reply body is never read. Success yields an
            // empty BaseResult whose HasError is false.
            var response = await Post(uri.Substring(0, uri.IndexOf('?')), uri.Substring(uri.IndexOf('?') + 1));
            if (response.IsSuccessStatusCode)
            {
                baseResult = new BaseResult();
            }
            else
            {
                baseResult = new BaseResult
                {
                    Error = ((int)response.StatusCode).ToString(),
                    ErrorDescription = response.ReasonPhrase
                };
            }

            response.Dispose();

            return baseResult;
        }

        public string GetRevokeTokenUri(string clientId, string clientSecret, string accessToken)
        {
            return _AuthUri + "token/revoke?token_type_hint=refresh_token&token=" + Encode(accessToken) + "&client_id=" + Encode(clientId) + "&client_secret=" + Encode(clientSecret);
        }

        /// <summary>
        /// Null becomes an empty value. Escaping keeps '&amp;', '=' and '+' inside values from
        /// splitting the form body that Post builds from the query, so "a&amp;b" is sent as
        /// "a%26b".
        /// </summary>
        private static string Encode(string value)
        {
            return value == null ? string.Empty : Uri.EscapeDataString(value);
        }

        private async Task<T> Post<T>(string uri) where T : BaseResult, new()
        {
            T result = null;

            // The query of the built address is sent as the form body.
            var response = await Post(uri.Substring(0, uri.IndexOf('?')), uri.Substring(uri.IndexOf('?') + 1));

            // A success status does not guarantee a result. If the body is not valid JSON for T,
            // GetContentObject returns null, and so does this method.
            if (response.IsSuccessStatusCode)
            {
                result = await GetContentObject<T>(response);
            }
            else
            {
                // The numeric status, such as "401", becomes Error and the reason phrase becomes
                // ErrorDescription, which makes HasError true.
                result = new T
                {
                    Error = ((int)response.StatusCode).ToString(),
                    ErrorDescription = response.ReasonPhrase
                };
            }

            response.Dispose();

            return result;
        }

        /// <summary>
        /// Exceptions from PostAsync, such as connection failures, are not caught here or in the
        /// callers, so they reach the caller.
        /// </summary>
        private async Task<HttpResponseMessage> Post(string uri, string content = "")
        {
            var httpClient = _HttpClient;

            var postcontent = new StringContent(content);
            // The body holds the parameters, so the token endpoints get a form content type.
            postcontent.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
            return await httpClient.PostAsync(uri, postcontent);
        }

        /// <summary>
        /// The bytes are decoded as UTF-8 whatever charset the response declares. Any read or JSON
        /// error yields default(T), which is null for the result classes.
        /// </summary>
        private async Task<T> GetContentObject<T>(HttpResponseMessage response)
        {
            try
            {
                var data = await response.Content.ReadAsByteArrayAsync();
                var content = Encoding.UTF8.GetString(data, 0, data.Length);

                return JsonConvert.DeserializeObject<T>(content);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
