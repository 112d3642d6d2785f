/*
 * Encrypts and decrypts a whole file under a password. EncryptFile makes a random salt and derives
 * the key from it. It writes the salt and then the IV, and streams the cipher text after them.
 * DecryptFile reads that header back in the same order, derives the same key and streams the plain
 * text out. Both report progress through an optional callback after each 4096-byte chunk.
 */
using System.IO;
using System.Security.Cryptography;

namespace Encryption
{
    /// <summary>
    /// Reports the progress of a file's encryption or decryption
    /// </summary>
    public delegate void CryptoProgressCallBack(int min, int max, int value);

    /// <summary>
    /// Password-based file encryption. The file holds the salt, the IV, then the AES cipher text
    /// under a key derived from the password and the salt.
    /// </summary>
    public static class CryptoHelp
    {
        /// <summary>
        /// Both EncryptFile and DecryptFile use this length. A file written with another length
        /// would be read with the wrong header split.
        /// </summary>
        private const int SaltSize = 16;
        /// <summary>
        /// The derivation count must match on both sides, or decryption derives a different key
        /// from the same password and salt.
        /// </summary>
        private const int Iterations = 10000;

        public static void EncryptFile(string inFile, string outFile, string password, CryptoProgressCallBack callback)
        {
            // A fresh salt per file gives a different key for each file, even when the password is
            // the same.
            byte[] salt = new byte[SaltSize];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }

            // Aes.Create also generates a random IV. Only the key is replaced, so that IV is the
            // one written to the header.
            using (Aes aes = Create_Aes(password, salt))
            using (FileStream fin = File.OpenRead(inFile))
            using (FileStream fout = File.Create(outFile))
            {
                fout.Write(salt, 0, salt.Length);
                fout.Write(aes.IV, 0, aes.IV.Length);
                // Disposing the CryptoStream writes the final padded block, so it must close
                // inside the using of fout.
                using (CryptoStream cs = new CryptoStream(fout, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    Copy_Stream(fin, cs, callback);
                }
            }
        }

        public static void DecryptFile(string inFile, string outFile, string password, CryptoProgressCallBack callback)
        {
            using (FileStream fin = File.OpenRead(inFile))
            {
                byte[] salt = Read_Bytes(fin, SaltSize);
                using (Aes aes = Create_Aes(password, salt))
                {
                    // The IV is one block long: a 128-bit block gives 16 bytes, read right after
                    // the 16-byte salt.
                    aes.IV = Read_Bytes(fin, aes.BlockSize / 8);
                    using (CryptoStream cs = new CryptoStream(fin, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    using (FileStream fout = File.Create(outFile))
                    {
                        // fin is passed as the measured stream because the CryptoStream has no
                        // Length. Progress is reported against the encrypted file's size and read
                        // position.
                        Copy_Stream(cs, fout, callback, fin);
                    }
                }
            }
        }

        private static Aes Create_Aes(string password, byte[] salt)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(password, salt, Iterations))
            {
                // With the default 256-bit key size this takes 32 bytes of derived key.
                aes.Key = key.GetBytes(aes.KeySize / 8);
            }
            return aes;
        }

        private static byte[] Read_Bytes(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            // A single Read that returns fewer bytes, as on a file shorter than the header, is
            // reported as a non-encrypted file.
            if (stream.Read(buffer, 0, count) != count)
            {
                throw new CryptographicException("The file is not an encrypted file.");
            }
            return buffer;
        }

        private static void Copy_Stream(Stream source, Stream target, CryptoProgressCallBack callback, Stream measured = null)
        {
            measured = measured ?? source;
            int max = (int)measured.Length;
            byte[] buffer = new byte[4096];
            int read;
            while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                target.Write(buffer, 0, read);
                if (callback != null)
                {
                    // Encrypting a 10000-byte file reports 4096, 8192 and then 10000 as values
                    // against a max of 10000.
                    callback(0, max, (int)measured.Position);
                }
            }
        }
    }
}
