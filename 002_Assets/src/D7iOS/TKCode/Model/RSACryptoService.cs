/*
 * Encrypts a UTF-8 string with RSA PKCS#1 v1.5 padding, using a public key given as base64
 * SubjectPublicKeyInfo.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TelroNor
{
    /// <summary>
    /// RSA 加密(PKCS#1 v1.5), 公钥为 PEM 去掉首尾行后的 base64 (SubjectPublicKeyInfo); 客户端不用私钥
    /// </summary>
    public class RSACryptoService
    {
        private RSA mPublicRsa;

        public RSACryptoService(string publicKey, string privateKey = null)
        {
            mPublicRsa = RSA.Create();
            // Text that is not valid base64 makes Convert.FromBase64String throw, so the
            // constructor fails.
            mPublicRsa.ImportSubjectPublicKeyInfo(Convert.FromBase64String(publicKey), out _);
        }

        public byte[] Encrypt(string data)
        {
            return mPublicRsa.Encrypt(Encoding.UTF8.GetBytes(data), RSAEncryptionPadding.Pkcs1);
        }
    }
}
