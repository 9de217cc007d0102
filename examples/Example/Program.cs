/*
 * Runs each job of the library once on the first argument and prints the results. The text is
 * protected with the user's DPAPI key and recovered along with its description. It is hashed with
 * SHA-256 and given a labelled SHA1 hash, and that SHA-256 digest becomes an AES key that encrypts
 * and then decrypts the text's bytes. Last come a die roll and 16 random bytes and characters.
 */
namespace Example {
    using System;
    using System.IO;
    using EVManagedSecurityWrapper;
    
    /// <summary>
    /// Uses each job of the library once on the text given as the first argument.
    /// </summary>
    public static class Program {
        
        public static int Main(string[] args) {
            // With no argument, the usage goes to standard error and the exit code is 1.
            if ((args.Length == 0)) {
                System.Console.Error.WriteLine("usage: Example \"some text\"");
                return 1;
            }
            string text = args[0];
            byte[] data = System.Text.Encoding.UTF8.GetBytes(text);
            
            // Decrypt fills this through ref with the description stored in the protected blob,
            // here "example".
            string description = null;
            // Decrypt needs the same entropy string, or it cannot unprotect the blob.
            string protectedText = DPAPI.Encrypt(KeyType.UserKey, text, "entropy", "example");
            string unprotectedText = DPAPI.Decrypt(protectedText, "entropy", ref description);
            System.Console.WriteLine("DPAPI protected:   " + protectedText);
            System.Console.WriteLine("DPAPI unprotected: " + unprotectedText + " (description: " + description + ")");
            
            using (HashAlgorithm hash = new HashAlgorithm()) {
                // Hex with the dashes removed, so the 32-byte SHA-256 digest prints as 64
                // characters.
                System.Console.WriteLine("SHA256:            " + System.BitConverter.ToString(hash.ComputeHash(data)).Replace("-", string.Empty));
                System.Console.WriteLine("Labelled SHA1:     " + new HashAlgorithm("SHA1").ComputeLabelledHash(data));
                
                using (CryptoKey key = new CryptoKey()) {
                    // Deriving reads the digest of the ComputeHash above. With default flags the
                    // key is 256 bits, which is exactly the 32-byte SHA-256 digest used whole.
                    key.DeriveKey(hash);
                    System.IO.Stream cipher = EncryptionDecryption.EncryptStream(key, new System.IO.MemoryStream(data));
                    // The cast only works because the encrypted stream is a MemoryStream.
                    System.Console.WriteLine("AES encrypted:     " + System.Convert.ToBase64String(((System.IO.MemoryStream)cipher).ToArray()));
                    System.IO.Stream plain = EncryptionDecryption.DecryptStream(key, cipher);
                    System.Console.WriteLine("AES decrypted:     " + new System.IO.StreamReader(plain).ReadToEnd());
                }
            }
            
            // Both bounds are included, so 1 and 6 can each come up.
            System.Console.WriteLine("Random 1 to 6:     " + EVRandom.GenerateRandomNumber(1, 6));
            System.Console.WriteLine("Random data:       " + System.Convert.ToBase64String(EVRandom.GenerateRandomData(16)));
            System.Console.WriteLine("Random string:     " + EVRandom.GenerateRandomString(16));
            return 0;
        }
    }
}
