// Small working replacement for the Rhino.Licensing validator (no registry serves it), written
// from the add-in's calls. A licence is an XML file whose root element <license> carries the
// attributes type (a LicenseType) and expiration (an ISO 8601 date, UTC) and an enveloped XML
// signature of the whole document, made with the private key of the RSA public key given here.
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Rhino.Licensing
{
    public enum LicenseStatus { OK, Expired, Error, NotFound, Invalid }

    public enum LicenseType { None, Trial, Standard }

    public class LicenseValidator
    {
        readonly string publicKey;
        readonly string licensePath;

        public LicenseValidator(string publicKey, string licensePath)
        {
            this.publicKey = publicKey;
            this.licensePath = licensePath;
        }

        public LicenseType LicenseType { get; private set; }

        public DateTime ExpirationDate { get; private set; }

        /// <summary>
        /// NotFound without a file; Error for a file that is no licence or whose signature does not
        /// verify against the public key; Expired past its expiration; else OK.
        /// </summary>
        public LicenseStatus CheckValidLicense()
        {
            if (!File.Exists(licensePath))
                return LicenseStatus.NotFound;
            try
            {
                XmlDocument license = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
                license.Load(licensePath);
                if (!IsSignedWithKey(license))
                    return LicenseStatus.Error;
                XmlElement root = license.DocumentElement;
                DateTime expiration = DateTime.Parse(root.GetAttribute("expiration"), CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                LicenseType type = (LicenseType)Enum.Parse(typeof(LicenseType), root.GetAttribute("type"));
                if (root.Name != "license" || !Enum.IsDefined(typeof(LicenseType), type))
                    return LicenseStatus.Error;
                LicenseType = type;
                ExpirationDate = expiration;
            }
            catch (Exception e) when (e is XmlException || e is CryptographicException || e is FormatException || e is ArgumentException)
            {
                return LicenseStatus.Error;
            }
            return ExpirationDate < DateTime.UtcNow ? LicenseStatus.Expired : LicenseStatus.OK;
        }

        bool IsSignedWithKey(XmlDocument license)
        {
            XmlNodeList signatures = license.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (signatures.Count != 1)
                return false;
            SignedXml signedXml = new SignedXml(license);
            signedXml.LoadXml((XmlElement)signatures[0]);
            // Only a signature over the whole document vouches for its attributes.
            if (signedXml.SignedInfo.References.Count != 1 || ((Reference)signedXml.SignedInfo.References[0]).Uri != "")
                return false;
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(publicKey);
                return signedXml.CheckSignature(rsa);
            }
        }
    }
}
