/*
 * Produces and checks salted hashes as Base64 strings. ComputeHash appends the salt to the UTF-8
 * bytes of the text, hashes them with the named algorithm and returns Base64 of the hash followed
 * by the same salt. Verify decodes such a string and uses the algorithm's digest size to split the
 * salt off the end. It then reruns ComputeHash with that salt and compares the two strings, so
 * both calls must name the same algorithm.
 */
using System;

namespace Hashing
{
    internal class SaltedHash
    {
        internal static string ComputeHash(string plainText, string hashAlgorithm, byte[] saltBytes)
        {
            // A null salt gets a fresh one: Random.Next excludes its upper bound, so the length is
            // 4 to 7 bytes, and GetNonZeroBytes fills it with values from 1 to 255. An empty
            // non-null array is kept as it is and hashes the text unsalted.
            if (saltBytes == null)
            {
                const int minSaltSize = 4;
                const int maxSaltSize = 8;
                System.Random random = new Random();
                int saltSize = random.Next(minSaltSize, maxSaltSize);
                saltBytes = new byte[saltSize];
                System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
                rng.GetNonZeroBytes(saltBytes);
            }

            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            byte[] plainTextWithSaltBytes = new byte[plainTextBytes.Length + saltBytes.Length];
            int i;
            for (i = 0; i < plainTextBytes.Length; i++)
            {
                plainTextWithSaltBytes[i] = plainTextBytes[i];
            }

            int j;
            for (j = 0; j < saltBytes.Length; j++)
            {
                plainTextWithSaltBytes[plainTextBytes.Length + j] = saltBytes[j];
            }

            if (hashAlgorithm == null)
            {
                hashAlgorithm = "";
            }

            System.Security.Cryptography.HashAlgorithm hash;
            // Names match without regard to case, and null, empty or any unlisted name falls to
            // MD5.
            switch (hashAlgorithm.ToUpper())
            {
                case "SHA1":
                    hash = new System.Security.Cryptography.SHA1Managed();
                    break;

                case "SHA256":
                    hash = new System.Security.Cryptography.SHA256Managed();
                    break;

                case "SHA384":
                    hash = new System.Security.Cryptography.SHA384Managed();
                    break;

                case "SHA512":
                    hash = new System.Security.Cryptography.SHA512Managed();
                    break;

                default:
                    hash = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    break;
            }

            byte[] hashBytes = hash.ComputeHash(plainTextWithSaltBytes);
            // The output is laid out as digest then salt; with SHA256 and a 6-byte salt that is 32
            // + 6 = 38 bytes, giving 52 Base64 characters.
            byte[] hashWithSaltBytes = new byte[hashBytes.Length + saltBytes.Length];
            int k;
            for (k = 0; k < hashBytes.Length; k++)
            {
                hashWithSaltBytes[k] = hashBytes[k];
            }

            int m;
            for (m = 0; m < saltBytes.Length; m++)
            {
                hashWithSaltBytes[hashBytes.Length + m] = saltBytes[m];
            }

            string hashValue = System.Convert.ToBase64String(hashWithSaltBytes);
            return hashValue;
        }

        internal static bool Verify(string plainText, string hashAlgorithm, string hashValue)
        {
            byte[] hashWithSaltBytes = System.Convert.FromBase64String(hashValue);
            if (hashAlgorithm == null)
            {
                hashAlgorithm = "";
            }

            int hashSizeInBits;
            switch (hashAlgorithm.ToUpper())
            {
                case "SHA1":
                    hashSizeInBits = 160;
                    break;

                case "SHA256":
                    hashSizeInBits = 256;
                    break;

                case "SHA384":
                    hashSizeInBits = 384;
                    break;

                case "SHA512":
                    hashSizeInBits = 512;
                    break;

                // These sizes must mirror the switch in ComputeHash: the default MD5 digest is 128
                // bits, and any mismatch would split the salt at the wrong byte.
                default:
                    hashSizeInBits = 128;
                    break;
            }

            int hashSizeInBytes = hashSizeInBits / 8;
            // A decoded value shorter than the digest cannot hold one. A value exactly the digest
            // size yields an empty salt, which is then hashed unsalted.
            if (hashWithSaltBytes.Length < hashSizeInBytes)
            {
                return false;
            }

            byte[] saltBytes = new byte[hashWithSaltBytes.Length - hashSizeInBytes];
            int i;
            for (i = 0; i < saltBytes.Length; i++)
            {
                saltBytes[i] = hashWithSaltBytes[hashSizeInBytes + i];
            }

            string expectedHashString = ComputeHash(plainText, hashAlgorithm, saltBytes);
            return hashValue == expectedHashString;
        }
    }
}
