/*
 * These xUnit tests cover key derivation and stream encryption. Each key comes from hashing a
 * password and deriving from that hash. The tests check the ciphertext against a plain AES
 * encryptor whose key is the digest and whose IV is all zeros. They also check that chunk size
 * does not change the result, that short digests are stretched, and which HRESULT each failure
 * throws.
 */
namespace EVManagedSecurityWrapper.Tests {
    using System;
    using System.IO;
    using Xunit;
    
    public class CryptoKeyTests {
        
        /// <summary>
        /// Hashes the password with the given ALG_ID and then derives from it. The upper 16 bits of
        /// flags carry the key length in bits, and 0 there means 256.
        /// </summary>
        private static CryptoKey KeyFrom(string password, int algId, uint flags) {
            CryptoKey key = new CryptoKey();
            HashAlgorithm hash = new HashAlgorithm(algId);
            hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
            key.DeriveKey(hash, flags);
            return key;
        }
        
        /// <summary>
        /// Fails the test unless the action throws COMException, and returns that exception's
        /// HRESULT.
        /// </summary>
        private static int ErrorCode(System.Action action) {
            return Assert.Throws<System.Runtime.InteropServices.COMException>(action).ErrorCode;
        }
        
        [Fact]
        public void StreamRoundTripMatchesAesWithDigestAsKey() {
            byte[] data = new byte[3000];
            new System.Random(2).NextBytes(data);
            CryptoKey key = new CryptoKey();
            // A key that has never been derived reports 0 for both its handle and its block
            // length.
            Assert.Equal(0UL, key.Key);
            Assert.Equal(0UL, key.KeyBlockLen);
            HashAlgorithm hash = new HashAlgorithm();
            byte[] digest = hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes("password"));
            key.DeriveKey(hash);
            Assert.NotEqual(0UL, key.Key);
            // 128 is AES's block size in bits, whatever the key length.
            Assert.Equal(128UL, key.KeyBlockLen);
            
            System.IO.MemoryStream cipher = (System.IO.MemoryStream)EncryptionDecryption.EncryptStream(key, new System.IO.MemoryStream(data));
            System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create();
            // The default SHA-256 digest is 32 bytes, so the expected key is the whole digest as a
            // 256-bit AES key. The Aes defaults are CBC and PKCS7.
            aes.Key = digest;
            aes.IV = new byte[16];
            Assert.Equal(aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length), cipher.ToArray());
            Assert.Equal(data, ((System.IO.MemoryStream)EncryptionDecryption.DecryptStream(key, cipher)).ToArray());
        }
        
        [Fact]
        public void ResultDoesNotDependOnBlockSize() {
            byte[] data = new byte[1000];
            CryptoKey key = KeyFrom("password", 0x800C, 0);
            // Feeding 7 bytes at a time must give the same ciphertext as the default chunking.
            // Decrypting 33 bytes at a time must recover the data, and a chunk size of 0 is
            // rejected.
            byte[] cipher = ((System.IO.MemoryStream)EncryptionDecryption.EncryptStream(key, new System.IO.MemoryStream(data), 7)).ToArray();
            Assert.Equal(cipher, ((System.IO.MemoryStream)EncryptionDecryption.EncryptStream(key, new System.IO.MemoryStream(data))).ToArray());
            Assert.Equal(data, ((System.IO.MemoryStream)EncryptionDecryption.DecryptStream(key, new System.IO.MemoryStream(cipher), 33)).ToArray());
            Assert.Throws<System.ArgumentOutOfRangeException>(() => EncryptionDecryption.EncryptStream(key, new System.IO.MemoryStream(data), 0));
        }
        
        [Fact]
        public void ShortDigestIsExtendedToA256BitKey() {
            // 0x8003 is MD5, whose 16-byte digest is shorter than the 32 bytes asked for. The key
            // is built from the 0x36 and 0x5C hashes, 16 bytes each, joined.
            CryptoKey key = KeyFrom("password", 0x8003, 256u << 16);
            byte[] data = System.Text.Encoding.UTF8.GetBytes("extended key");
            System.IO.Stream cipher = EncryptionDecryption.EncryptStream(key, new System.IO.MemoryStream(data));
            Assert.Equal(data, ((System.IO.MemoryStream)EncryptionDecryption.DecryptStream(key, cipher)).ToArray());
        }
        
        [Fact]
        public void FailuresThrowTheirCodes() {
            // Encrypting with a key that was never derived is expected to fail with the bad-key
            // code.
            Assert.Equal(unchecked((int)0x80090003), ErrorCode(() => EncryptionDecryption.EncryptStream(new CryptoKey(), new System.IO.MemoryStream(new byte[4]))));
            System.IO.Stream cipher = EncryptionDecryption.EncryptStream(KeyFrom("password", 0x800C, 0), new System.IO.MemoryStream(new byte[100]));
            // Decrypting with a key from another password is expected to report bad data.
            Assert.Equal(unchecked((int)0x80090005), ErrorCode(() => EncryptionDecryption.DecryptStream(KeyFrom("wrong", 0x800C, 0), cipher)));
            // 100 is not 128, 192 or 256, so derivation returns the bad-flags code.
            Assert.Equal(unchecked((int)0x80090009), ErrorCode(() => KeyFrom("password", 0x800C, 100u << 16)));
        }
    }
}
