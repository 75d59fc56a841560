// Stand-in for Windows' DpapiProtectedConfigurationProvider (the configuration's
// "DataProtectionConfigurationProvider"), which Mono leaves unimplemented. Like the original it
// protects a configuration section with the data protection API: Mono's ProtectedData, whose key
// lies in the user's ~/.config/.mono/keypairs. The section is written as
// <EncryptedData><CipherData><CipherValue>base64</CipherValue></CipherData></EncryptedData>.
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace DataProtectionConfigurationProvider
{
    public class DpapiProtectedConfigurationProvider : ProtectedConfigurationProvider
    {
        public override XmlNode Encrypt(XmlNode node)
        {
            byte[] cipher = ProtectedData.Protect(Encoding.UTF8.GetBytes(node.OuterXml), null, DataProtectionScope.CurrentUser);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<EncryptedData><CipherData><CipherValue>" + Convert.ToBase64String(cipher) + "</CipherValue></CipherData></EncryptedData>");
            return doc.DocumentElement;
        }

        public override XmlNode Decrypt(XmlNode encryptedNode)
        {
            byte[] clear = ProtectedData.Unprotect(Convert.FromBase64String(encryptedNode.InnerText.Trim()), null, DataProtectionScope.CurrentUser);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Encoding.UTF8.GetString(clear));
            return doc.DocumentElement;
        }
    }
}
