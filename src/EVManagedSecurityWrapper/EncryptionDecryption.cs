/*
 * Encrypts or decrypts a whole stream with a derived CryptoKey. The public methods all funnel into
 * TransformStream, which gets a .NET ICryptoTransform for the key from EVManagedAPI and pushes the
 * input through a CryptoStream into memory. Without an explicit blockSize, reads are 512 bytes.
 */
namespace EVManagedSecurityWrapper {
    using System.IO;
    using System.Data.SqlTypes;
    
    public partial class EncryptionDecryption {
        
        public static System.IO.Stream EncryptStream(CryptoKey evKey, System.IO.Stream clearTextStream) {
            return EncryptionDecryption.EncryptStream(evKey, clearTextStream, 512u);
        }
        
        public static System.IO.Stream DecryptStream(CryptoKey evKey, System.IO.Stream cipherTextStream) {
            return EncryptionDecryption.DecryptStream(evKey, cipherTextStream, 512u);
        }
        
        /// <summary>
        /// Reads the stream from its position to its end, blockSize bytes at a time, and encrypts
        /// it all as one message, padded at the end only; the result starts at position 0.
        /// </summary>
        public static System.IO.Stream EncryptStream(CryptoKey evKey, System.IO.Stream clearTextStream, uint blockSize) {
            return EncryptionDecryption.TransformStream(evKey, clearTextStream, blockSize, true);
        }
        
        public static System.IO.Stream DecryptStream(CryptoKey evKey, System.IO.Stream cipherTextStream, uint blockSize) {
            return EncryptionDecryption.TransformStream(evKey, cipherTextStream, blockSize, false);
        }
        
        private unsafe static System.IO.Stream TransformStream(CryptoKey evKey, System.IO.Stream input, uint blockSize, bool encrypt) {
            // A zero-length buffer would make Read return 0 at once, and the input would look
            // empty.
            if ((blockSize == 0)) {
                throw new System.ArgumentOutOfRangeException("blockSize");
            }
            System.Security.Cryptography.ICryptoTransform transform = EVManagedAPI.CCalgoCryptoKey_CreateTransform(evKey.GetEVCryptoKeyObj(), encrypt);
            // A null transform is taken to mean DeriveKey was never called, and is reported as
            // NTE_BAD_KEY.
            if ((transform == null)) {
                throw new System.Runtime.InteropServices.COMException("The key has not been derived", EVManagedAPI.NTE_BAD_KEY);
            }
            System.IO.MemoryStream output = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
            byte[] buffer = new byte[blockSize];
            int count;
            try {
                // blockSize only sizes the reads. For example, 1300 input bytes at 512 go in as
                // 512, 512 and 276, and the output does not depend on that split.
                while (((count = input.Read(buffer, 0, buffer.Length)) > 0)) {
                    cryptoStream.Write(buffer, 0, count);
                }
                // FlushFinalBlock adds the padding when encrypting and checks and strips it when
                // decrypting. Bad padding or a wrong key surfaces here as a
                // CryptographicException, which becomes NTE_BAD_DATA in either direction.
                cryptoStream.FlushFinalBlock();
            }
            catch (System.Security.Cryptography.CryptographicException e) {
                throw new System.Runtime.InteropServices.COMException(("Unable to decrypt data: " + e.Message), EVManagedAPI.NTE_BAD_DATA);
            }
            // ToArray copies the bytes, so the new stream starts at position 0, whereas output is
            // left positioned at its end.
            return new System.IO.MemoryStream(output.ToArray());
        }
    }
}
