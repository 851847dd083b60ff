/*
 * Settings for Microsoft Graph: a base URL and a scope string.
 */
using System;
using System.Reflection;

namespace DravaFen.Features.MSAL
{
    [Obfuscation(Exclude = true)]
    public class MSGraphApiConfig
    {
        /// <summary>
        /// Splits at each ';', so "a;b" gives two scopes; a null Scopes throws.
        /// </summary>
        public string[] ScopesArray => Scopes.Split(';');

        public string Scopes { get; set; }

        public MSGraphApiConfig()
        {
        }

        public string MSGraphBaseUrl { get; set; }
    }
}
