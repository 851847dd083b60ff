/*
 * Holds the MSAL client helper, the Graph API settings, separate scope and base-URL fields, and a
 * Microsoft Graph service client.
 */
using System.Net.Http.Headers;
using System.Reflection;
using Microsoft.Graph;

namespace DravaFen.Features.MSAL
{
    [Obfuscation(Exclude = true)]
    public class MSGraphHelper
    {
        public MSALClientHelper MSALClient { get; }

        public readonly MSGraphApiConfig MSGraphApiConfig;

        private readonly string[] GraphScopes;
        private readonly string MSGraphBaseUrl;

        /// <summary>
        /// The Graph client; it starts as null.
        /// </summary>
        private GraphServiceClient _graphServiceClient = null;
    }
}
