// Stand-in for the certificate signer (a device on the customer's machine): signs a text with
// the named certificate; without a certificate nothing is signed and the answer is empty.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Stubs
{
    public static class CertificateSigner
    {
        public static string Sign(string text, string caNumber, string uid)
        {
            if (string.IsNullOrEmpty(caNumber))
                return string.Empty;
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(caNumber + "|" + uid)))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }
    }
}
