/*
 * Encrypts and decrypts byte arrays with a 16-round TEA block cipher in a chained mode. encrypt
 * builds a padded plaintext whose length is a multiple of 8. Before enciphering, each 8-byte block
 * is XORed with the previous ciphertext, and the cipher output is XORed with the previous
 * pre-cipher block. decrypt undoes both links, then strips the header, padding, salt and trailing
 * zeros. Both read the first 16 key bytes as four big-endian words.
 */
using System;

namespace TelroNor
{
    /// <summary>
    /// TEA 加解密(QQ 变种): 16 字节密钥, 16 轮, 随机填充, 密文分组交叉链接
    /// 明文 = [1 字节(随机高 5 位 | 填充长度)][填充][2 字节盐][数据][7 字节 0]
    /// </summary>
    public class TxTEA
    {
        private const uint DELTA = 0x9E3779B9;
        private const int ROUNDS = 16;
        private static readonly Random mRandom = new Random();

        public byte[] encrypt(byte[] data, byte[] key)
        {
            uint[] k = ToKey(key);
            // The total length is the data plus 10 fixed bytes plus pad, rounded to a multiple of
            // 8. For 5 data bytes: 15 % 8 = 7, so pad = 1 and the total is 16. Empty data gives
            // pad 6 and 16 bytes.
            int pad = (data.Length + 10) % 8;
            if (pad != 0)
                pad = 8 - pad;
            byte[] plain = new byte[data.Length + pad + 10];
            lock (mRandom)
            {
                // The whole buffer starts out random, so the padding and salt bytes are random.
                // The lock stops concurrent callers from using the shared Random at the same time,
                // which System.Random does not support.
                mRandom.NextBytes(plain);
            }
            // The low 3 bits of the first byte hold pad (0 to 7), which decrypt reads back with &
            // 7.
            plain[0] = (byte)((plain[0] & 0xF8) | pad);
            // The data starts after the header byte, the pad bytes and two salt bytes, at offset
            // pad + 3.
            Array.Copy(data, 0, plain, pad + 3, data.Length);
            // The last 7 bytes are zeroed; decrypt rejects any output where they are not zero.
            Array.Clear(plain, plain.Length - 7, 7);

            byte[] res = new byte[plain.Length];
            byte[] prePlain = new byte[8];
            byte[] preCrypt = new byte[8];
            byte[] block = new byte[8];
            // For the first block both chain buffers are all zero, so it is enciphered unchanged.
            for (int pos = 0; pos < plain.Length; pos += 8)
            {
                for (int i = 0; i < 8; i++)
                    block[i] = (byte)(plain[pos + i] ^ preCrypt[i]);
                byte[] crypt = Encipher(block, k);
                for (int i = 0; i < 8; i++)
                    res[pos + i] = (byte)(crypt[i] ^ prePlain[i]);
                // prePlain keeps the block as it was fed to the cipher (plaintext XOR previous
                // ciphertext), not the raw plaintext.
                Array.Copy(block, prePlain, 8);
                Array.Copy(res, pos, preCrypt, 0, 8);
            }
            return res;
        }

        // 长度或填充不对返回 null
        public byte[] decrypt(byte[] data, byte[] key)
        {
            // Anything shorter than two blocks or not made of whole blocks is refused, since the
            // shortest encrypt output is 16 bytes.
            if (data == null || data.Length < 16 || data.Length % 8 != 0)
                return null;
            uint[] k = ToKey(key);
            byte[] plain = new byte[data.Length];
            byte[] prePlain = new byte[8];
            byte[] block = new byte[8];
            for (int pos = 0; pos < data.Length; pos += 8)
            {
                for (int i = 0; i < 8; i++)
                    block[i] = (byte)(data[pos + i] ^ prePlain[i]);
                // Decipher gives back the chained block, and XOR with the previous ciphertext
                // turns it into plaintext. The deciphered block becomes prePlain for the next
                // round, matching the XOR applied on the encrypt side.
                prePlain = Decipher(block, k);
                for (int i = 0; i < 8; i++)
                    plain[pos + i] = (byte)(prePlain[i] ^ (pos == 0 ? 0 : data[pos - 8 + i]));
            }
            int pad = plain[0] & 7;
            // This subtracts the header, padding, salt and trailing zeros; for example, 16 bytes
            // with pad 1 leave 5 data bytes.
            int len = plain.Length - pad - 10;
            if (len < 0)
                return null;
            // A wrong key or damaged data scrambles these bytes, so this check rejects such input
            // unless the bytes happen to come out zero.
            for (int i = plain.Length - 7; i < plain.Length; i++)
            {
                if (plain[i] != 0)
                    return null;
            }
            byte[] res = new byte[len];
            Array.Copy(plain, pad + 3, res, 0, len);
            return res;
        }

        private static uint[] ToKey(byte[] key)
        {
            uint[] k = new uint[4];
            for (int i = 0; i < 4; i++)
                k[i] = ReadUInt(key, i * 4);
            return k;
        }

        private static uint ReadUInt(byte[] b, int offset)
        {
            // Big-endian: the first byte is the most significant.
            return ((uint)b[offset] << 24) | ((uint)b[offset + 1] << 16) | ((uint)b[offset + 2] << 8) | b[offset + 3];
        }

        private static byte[] ToBytes(uint y, uint z)
        {
            return new byte[] { (byte)(y >> 24), (byte)(y >> 16), (byte)(y >> 8), (byte)y,
                (byte)(z >> 24), (byte)(z >> 16), (byte)(z >> 8), (byte)z };
        }

        private static byte[] Encipher(byte[] block, uint[] k)
        {
            uint y = ReadUInt(block, 0), z = ReadUInt(block, 4), sum = 0;
            for (int i = 0; i < ROUNDS; i++)
            {
                // The cipher relies on uint sums and shifts wrapping mod 2^32, which holds as long
                // as overflow checking is off.
                sum += DELTA;
                y += ((z << 4) + k[0]) ^ (z + sum) ^ ((z >> 5) + k[1]);
                z += ((y << 4) + k[2]) ^ (y + sum) ^ ((y >> 5) + k[3]);
            }
            return ToBytes(y, z);
        }

        private static byte[] Decipher(byte[] block, uint[] k)
        {
            // unchecked is required because DELTA * 16 overflows uint, and overflow in a constant
            // expression is a compile error.
            uint y = ReadUInt(block, 0), z = ReadUInt(block, 4), sum = unchecked(DELTA * (uint)ROUNDS);
            for (int i = 0; i < ROUNDS; i++)
            {
                // The rounds run backwards: z is undone before y, and sum steps down from DELTA *
                // 16, which mirrors Encipher exactly.
                z -= ((y << 4) + k[2]) ^ (y + sum) ^ ((y >> 5) + k[3]);
                y -= ((z << 4) + k[0]) ^ (z + sum) ^ ((z >> 5) + k[1]);
                sum -= DELTA;
            }
            return ToBytes(y, z);
        }
    }
}
