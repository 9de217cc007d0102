/*
 * Wraps Windows DPAPI through Crypt32.CryptProtectData and CryptUnprotectData, with UI forbidden,
 * for byte arrays, strings and streams. The byte-array Encrypt and Decrypt do the work. The string
 * forms convert text to UTF-8 and cipher text to Base64, and the stream forms read the rest of the
 * stream and return a MemoryStream. A failed call becomes a COMException.
 */
namespace EVManagedSecurityWrapper {
    using System;
    using System.IO;
    using System.Text;
    
    /// <summary>
    /// Which DPAPI key protects the data: the current user's or the machine's.
    /// </summary>
    public enum KeyType {
        UserKey,
        MachineKey,
    }
    
    public partial class DPAPI {
        
        /// <summary>
        /// Passed for the two pointer arguments after entropy, so no prompt structure is supplied.
        /// </summary>
        private static System.IntPtr NullPtr = new System.IntPtr(0);
        
        /// <summary>
        /// Used by Encrypt(string) and Encrypt(Stream). Data protected under the user key can be
        /// unprotected only by the same Windows user, while MachineKey data opens for any user of
        /// the machine.
        /// </summary>
        private static KeyType defaultKeyType = KeyType.UserKey;
        
        public static System.IO.Stream Encrypt(System.IO.Stream plainTextStream) {
            // A fixed one-byte entropy of {0}, which Decrypt(Stream) repeats. The string overloads
            // pass empty entropy instead, so stream-encrypted bytes, once Base64-encoded, will not
            // open through Decrypt(string).
            byte[] entropy = new byte[1];
            entropy[0] = 0;
            // Reads from the current position to the end. Convert.ToInt32 throws OverflowException
            // for a stream length past int.MaxValue.
            byte[] data = new byte[(System.Convert.ToInt32(plainTextStream.Length) - System.Convert.ToInt32(plainTextStream.Position))];
            plainTextStream.Read(data, 0, data.Length);
            byte[] cipherText = DPAPI.Encrypt(defaultKeyType, data, entropy, string.Empty);
            return new System.IO.MemoryStream(cipherText);
        }
        
        /// <summary>
        /// Protects as CryptProtectData does, with no UI, under the machine key for MachineKey. Null
        /// data, entropy and description are taken as empty.
        /// </summary>
        public static byte[] Encrypt(KeyType keyType, byte[] plainText, byte[] entropy, string description) {
            byte[] cipherText = null;
            int flags = Crypt32.CRYPTPROTECT_UI_FORBIDDEN;
            if ((keyType == KeyType.MachineKey)) {
                flags = (flags | Crypt32.CRYPTPROTECT_LOCAL_MACHINE);
            }
            if (!Crypt32.CryptProtectData((plainText ?? new byte[0]), (description ?? string.Empty), (entropy ?? new byte[0]), NullPtr, NullPtr, flags, out cipherText)) {
                throw new System.Runtime.InteropServices.COMException("Unable to encrypt data");
            }
            return cipherText;
        }
        
        /// <summary>
        /// Unprotects as CryptUnprotectData does and sets description to the one given to Encrypt;
        /// wrong entropy or damaged data throws COMException.
        /// </summary>
        public static byte[] Decrypt(byte[] cipherText, byte[] entropy, ref string description) {
            byte[] plainText = null;
            // No KeyType is needed, because CryptUnprotectData reads from the blob which key
            // protected it.
            if (!Crypt32.CryptUnprotectData(cipherText, out description, (entropy ?? new byte[0]), NullPtr, NullPtr, Crypt32.CRYPTPROTECT_UI_FORBIDDEN, out plainText)) {
                throw new System.Runtime.InteropServices.COMException("Unable to decrypt data");
            }
            return plainText;
        }
        
        public static string Encrypt(KeyType keyType, string plainText, string entropy, string description) {
            if ((plainText == null)) {
                plainText = string.Empty;
            }
            if ((entropy == null)) {
                entropy = string.Empty;
            }
            // UTF-8 in, Base64 out. For example, Encrypt(KeyType.UserKey, "abc") protects the 3
            // UTF-8 bytes and returns the resulting blob as Base64 text, which Decrypt(string)
            // reverses.
            return System.Convert.ToBase64String(DPAPI.Encrypt(keyType, new System.Text.UTF8Encoding().GetBytes(plainText), new System.Text.UTF8Encoding().GetBytes(entropy), description));
        }
        
        public static string Encrypt(KeyType keyType, string plainText, string entropy) {
            return DPAPI.Encrypt(keyType, plainText, entropy, string.Empty);
        }
        
        public static string Encrypt(KeyType keyType, string plainText) {
            return DPAPI.Encrypt(keyType, plainText, string.Empty, string.Empty);
        }
        
        public static string Encrypt(string plainText) {
            return DPAPI.Encrypt(defaultKeyType, plainText, string.Empty, string.Empty);
        }
        
        public static string Decrypt(string cipherText, string entropy, ref string description) {
            if ((entropy == null)) {
                entropy = string.Empty;
            }
            // Reverses the string Encrypt. FromBase64String throws FormatException on text that is
            // not Base64, and the unprotected bytes are then read as UTF-8. The entropy string
            // must equal the one used at encryption.
            return new System.Text.UTF8Encoding().GetString(DPAPI.Decrypt(System.Convert.FromBase64String(cipherText), new System.Text.UTF8Encoding().GetBytes(entropy), ref description));
        }
        
        public static string Decrypt(string cipherText, ref string description) {
            return DPAPI.Decrypt(cipherText, string.Empty, ref description);
        }
        
        public static System.IO.Stream Decrypt(System.IO.Stream cipherStream) {
            byte[] cipherText = new byte[(System.Convert.ToInt32(cipherStream.Length) - System.Convert.ToInt32(cipherStream.Position))];
            cipherStream.Read(cipherText, 0, cipherText.Length);
            string description = string.Empty;
            byte[] entropy = new byte[1];
            entropy[0] = 0;
            byte[] plainText = DPAPI.Decrypt(cipherText, entropy, ref description);
            return new System.IO.MemoryStream(plainText);
        }
        
        /// <summary>
        /// The description is received and dropped; only the text is returned.
        /// </summary>
        public static string Decrypt(string cipherText) {
            string description = string.Empty;
            return DPAPI.Decrypt(cipherText, string.Empty, ref description);
        }
    }
}
