/*
 * Collects certificate-building inputs as settable properties, with BouncyCastle namespaces
 * imported alongside the .NET cryptography types.
 */
using System;

using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Org.BouncyCastle.Security;
using Org.BouncyCastle.Security.Certificates;
using Org.BouncyCastle.X509;

using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Crypto.Prng;
using BouncyCastleAsymmetricCipherKeyPair = Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair;

namespace DravaFen
{
    /// <summary>
    /// Settings for building an X509Certificate2: its issuer, subject, validity and key size.
    /// </summary>
    public class X509Certificate2Builder
    {
        /// <summary>
        /// Typed as the .NET AsymmetricAlgorithm base, so any key algorithm can be assigned, not
        /// only RSA.
        /// </summary>
        public AsymmetricAlgorithm IssuerPrivateKey { get; set; }
        public X509Certificate2 Issuer { get; set; }
        public bool Intermediate { get; set; }
        public string SubjectName { get; set; }
        /// <summary>
        /// Nullable, so leaving NotAfter or NotBefore unset is distinct from any real date.
        /// </summary>
        public DateTime? NotAfter { get; set; }
        public DateTime? NotBefore { get; set; }
        public string IssuerName { get; set; }

        /// <summary>
        /// Key size in bits; as a private constant it cannot be changed through this class.
        /// </summary>
        private const int KEY_STRENGTH = 2048;

    }
}
