/*
 * Settings for Azure AD sign-in: tenant, authority, client id, redirect URI, and a cache directory
 * and file name. All of them are settable strings.
 */
using System.Reflection;

namespace DravaFen.Features.MSAL
{
    [Obfuscation(Exclude = true)]
    public class AzureADConfig
    {
        public AzureADConfig()
        {
        }

        public string TenantId { get; set; }
        public string Authority { get; set; }
        public string CacheDir { get; set; }
        public string ClientId { get; set; }
        public string CacheFileName { get; set; }
        public string RedirectURI { get; set; }
    }
}
