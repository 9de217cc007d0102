/*
 * Holds one native key object through a CCryptoKey pointer that the constructor obtains from
 * EVManagedAPI. DeriveKey fills that key from a HashAlgorithm's native object and turns a negative
 * HRESULT into a COMException that carries the same code. Key and KeyBlockLen read from the key,
 * and EncryptionDecryption reaches the pointer through GetEVCryptoKeyObj. Dispose and
 * FinalizeCryptoKey both release the object and null the pointer, so a second call releases
 * nothing.
 */
namespace EVManagedSecurityWrapper {
    using System;
    using System.Runtime.InteropServices;
    
    public class CryptoKey : System.IDisposable {
        private unsafe CCryptoKey* pEVCryptoKey;
        
        /// <summary>
        /// Creates the native key object; it holds no key until DeriveKey.
        /// </summary>
        public unsafe CryptoKey() {
            this.pEVCryptoKey = EVManagedAPI.CCalgoCryptoKey_Create();
        }
        
        public virtual void Dispose() {
            this.OnDispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Reading evHash.HashAlgorithmObj creates the hash's native object if it has none yet, so
        /// the key derives from whatever that object holds at this call. A null evHash throws
        /// NullReferenceException.
        /// </summary>
        public unsafe void DeriveKey(HashAlgorithm evHash, uint flags) {
            int hr = EVManagedAPI.CCalgoDeriveKey(this.pEVCryptoKey, evHash.HashAlgorithmObj, flags);
            if ((hr < 0)) {
                throw new System.Runtime.InteropServices.COMException("Unable to derive key using the specified hash algorithm object", hr);
            }
        }
        
        public unsafe void DeriveKey(HashAlgorithm evHash) {
            int hr = EVManagedAPI.CCalgoDeriveKey(this.pEVCryptoKey, evHash.HashAlgorithmObj, 16);
            if ((hr < 0)) {
                throw new System.Runtime.InteropServices.COMException("Unable to derive key using the specified hash algorithm object", hr);
            }
        }
        
        /// <summary>
        /// The pointer stays owned by this CryptoKey and is null once released. TransformStream
        /// passes it to the native transform factory.
        /// </summary>
        public unsafe CCryptoKey* GetEVCryptoKeyObj() {
            return this.pEVCryptoKey;
        }
        
        public unsafe System.UInt64 Key {
            get {
                return EVManagedAPI.CCalgoCryptoKey_GetKey(this.pEVCryptoKey);
            }
        }
        
        public unsafe System.UInt64 KeyBlockLen {
            get {
                return EVManagedAPI.CCalgoCryptoKey_GetKeyBlockLen(this.pEVCryptoKey);
            }
        }
        
        private unsafe void ReleaseKey() {
            if ((this.pEVCryptoKey != null)) {
                EVManagedAPI.CCalgoCryptoKey_ReleaseSelf(this.pEVCryptoKey, 1);
                this.pEVCryptoKey = null;
            }
        }
        
        private void OnDispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            this.ReleaseKey();
        }
        
        public void FinalizeCryptoKey() {
            System.GC.SuppressFinalize(this);
            this.OnDispose(false);
        }
    }
}
