namespace EVManagedSecurityWrapper {
    using System.IO;
    using System.Data.SqlTypes;
    
    public partial class EncryptionDecryption {
        
        /// <summary>
        /// Uses a block size of 512 for the three-argument overload.
        /// </summary>
        public static System.IO.Stream EncryptStream(CryptoKey evKey, System.IO.Stream clearTextStream) {
            return EncryptionDecryption.EncryptStream(evKey, clearTextStream, 512u);
        }
        
        /// <summary>
        /// Uses the same 512 block size as EncryptStream, so data from one round-trips through the
        /// other.
        /// </summary>
        public static System.IO.Stream DecryptStream(CryptoKey evKey, System.IO.Stream cipherTextStream) {
            return EncryptionDecryption.DecryptStream(evKey, cipherTextStream, 512u);
        }
    }
}
