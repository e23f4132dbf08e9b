/*
 * Declares read-only settings that Config.Net binds from its configured sources, falling back to
 * each DefaultValue when no source supplies one. There is one group of values for each of three
 * environments (CI, QA and Prod): a client id, a client redirect uri, an API resource id and a
 * projects API URL.
 */
using System;
using Config.Net;

namespace Misazo.MeldeVan.Connected
{
    public interface IConnectedSettings
    {
        /// <summary>
        /// Each environment's client id is paired with its redirect uri just below.
        /// </summary>
        [Option(DefaultValue = "<ci-client-id>")]
        public String GeminiConnectedCiClientId { get; }
        [Option(DefaultValue = "https://ci.app.example")]
        public String GeminiConnectedCiClientRedirectUri { get; }

        [Option(DefaultValue = "<qa-client-id>")]
        public String GeminiConnectedQaClientId { get; }
        [Option(DefaultValue = "https://qa.app.example")]
        public String GeminiConnectedQaClientRedirectUri { get; }

        [Option(DefaultValue = "<prod-client-id>")]
        public String GeminiConnectedProdClientId { get; }
        [Option(DefaultValue = "https://app.example")]
        public String GeminiConnectedProdClientRedirectUri { get; }

        /// <summary>
        /// The API resource ids follow the same CI, QA, Prod order as the client settings.
        /// </summary>
        [Option(DefaultValue = "https://api-ci.auth.example")]
        public String GeminiConnectedApiCiResourceId { get; }
        [Option(DefaultValue = "https://api-qa.auth.example")]
        public String GeminiConnectedApiQaResourceId { get; }
        [Option(DefaultValue = "https://api.auth.example")]
        public String GeminiConnectedApiProdResourceId { get; }

        /// <summary>
        /// Base URLs of the projects API, one per environment.
        /// </summary>
        [Option(DefaultValue = "https://ci.projects-api.example")]
        public String ProjectsApiCiUrl { get; }
        [Option(DefaultValue = "https://qa.projects-api.example")]
        public String ProjectsApiQaUrl { get; }
        [Option(DefaultValue = "https://projects-api.example")]
        public String ProjectsApiProdUrl { get; }
    }
}
