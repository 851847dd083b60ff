/*
 * Holds the Azure AD settings, an MSAL public-client builder that starts as null, the built client
 * application, the last authentication result and a broker flag. The last three are set only from
 * inside the class.
 */
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Extensions.Msal;
using System.Reflection;

namespace DravaFen.Features.MSAL
{
    [Obfuscation(Exclude = true)]
    public class MSALClientHelper
    {
        public readonly AzureADConfig AzureADConfig;

        private PublicClientApplicationBuilder PublicClientApplicationBuilder = null;

        public IPublicClientApplication PublicClientApplication { get; private set; }

        public AuthenticationResult AuthResult { get; private set; }

        public bool IsBrokerInitialized { get; private set; }
    }
}
