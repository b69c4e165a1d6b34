/*
 * Checks TxTEA and RSACryptoService on their own: TEA round trips at several lengths, TEA's null
 * result on damaged input or a different key, and RSA output that the .NET RSA class can decrypt.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using TelroNor;
using Xunit;

namespace Tests.Net
{
    // J3: the link's ciphers as EncrypModel uses them.
    public class CryptoTests
    {
        static readonly byte[] Key = Encoding.UTF8.GetBytes("a1B2c3D4e5F6g7H8");

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(6)]
        [InlineData(7)]
        [InlineData(100)]
        public void TeaRoundTrip(int length)
        {
            var data = new byte[length];
            // Seeded with the length, so each case's data is the same on every run.
            new Random(length).NextBytes(data);
            var tea = new TxTEA();
            var sealedData = tea.encrypt(data, Key);
            Assert.Equal(0, sealedData.Length % 8);
            // The output is whole 8-byte blocks with at least 10 bytes of overhead. Length 0
            // therefore gives at least 10 bytes, rounded up to 16.
            Assert.True(sealedData.Length >= length + 10);
            Assert.Equal(data, new TxTEA().decrypt(sealedData, Key));
        }

        [Fact]
        public void TeaBadBlockGivesNull()
        {
            var tea = new TxTEA();
            var sealedData = tea.encrypt(Encoding.UTF8.GetBytes("hello, table 7"), Key);
            // Flipping one bit in the last block must make decrypt return null instead of wrong
            // bytes.
            sealedData[sealedData.Length - 1] ^= 0x40;
            Assert.Null(tea.decrypt(sealedData, Key));
            // 12 bytes is not a whole number of 8-byte blocks.
            Assert.Null(tea.decrypt(new byte[12], Key));
            Assert.Null(tea.decrypt(tea.encrypt(new byte[5], Key), Encoding.UTF8.GetBytes("0000000000000000")));
        }

        [Fact]
        public void RsaEncryptsForThePublicKey()
        {
            using var rsa = RSA.Create(1024);
            var body = Convert.ToBase64String(rsa.ExportSubjectPublicKeyInfo());
            var cipher = new RSACryptoService(body, null).Encrypt("Zq3x9LmN0pR7sT2u");
            // A 1024-bit key gives a 128-byte ciphertext. Decrypting with PKCS#1 v1.5 padding
            // shows that this is the padding RSACryptoService applies.
            Assert.Equal(128, cipher.Length);
            Assert.Equal("Zq3x9LmN0pR7sT2u", Encoding.UTF8.GetString(rsa.Decrypt(cipher, RSAEncryptionPadding.Pkcs1)));
        }
    }
}
