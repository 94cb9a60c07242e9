/*
 * Decrypts received data: the first 16 bytes are taken as the IV and the rest is AES-CBC decrypted
 * with a fixed 16-byte key, which makes it AES-128. Decrypt leaves the padding in place and
 * PaddingDel removes it afterwards, so callers run the two in that order.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace VallenexShare
{
    /// <summary>
    /// 受信データの復号。データは先頭16バイトがIV、続きがAES-128-CBCの暗号文（PKCS#7パディング）。
    /// </summary>
    internal class PayloadCipher
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("VallenexShare-01");  // 共通鍵（サーバーと同じ）
        private const int BlockSize = 16;

        /** <summary>復号。パディングは残す（PaddingDel で除く）。</summary>
         */
        public byte[] Decrypt(byte[] data)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.IV = SubArray(data, 0, BlockSize);
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.None;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(data, BlockSize, data.Length - BlockSize);
                }
            }
        }

        /** <summary>PKCS#7パディングの除去。</summary>
         */
        public byte[] PaddingDel(byte[] data)
        {
            // The last byte gives the pad length: a final byte of 4 drops the last four bytes.
            return SubArray(data, 0, data.Length - data[data.Length - 1]);
        }

        private static byte[] SubArray(byte[] data, int start, int length)
        {
            byte[] result = new byte[length];
            Array.Copy(data, start, result, 0, length);
            return result;
        }
    }
}
