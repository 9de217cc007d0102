/*
 * Wraps a native hash object that is created lazily and recreated for every computation. Each
 * ComputeHash or ComputeLabelledHash releases any existing native object, creates a fresh one for
 * the algorithm chosen at construction, feeds it the bytes, then reads the digest or labelled
 * digest from it. The property getters create the object when it is absent but do not reset it, so
 * they report on whatever was hashed last. CryptoKey.DeriveKey reads the pointer through
 * HashAlgorithmObj.
 */
namespace EVManagedSecurityWrapper {
    using System;
    using System.Runtime.InteropServices;
    using System.IO;
    
    public partial class HashAlgorithm : System.IDisposable {
        
        /// <summary>
        /// Passed together with requiredAlgId to CHashAlgorithm_Create on every creation, so the
        /// algorithm stays the same across resets.
        /// </summary>
        private string requiredNameOrLabelledHash;
        
        private int requiredAlgId;
        
        /// <summary>
        /// Null until the first InitHash and again after each release. This object owns it.
        /// </summary>
        private unsafe CHashAlgorithm* pManagementObj;
        
        public unsafe HashAlgorithm(int algId) {
            this.requiredNameOrLabelledHash = string.Empty;
            this.requiredAlgId = algId;
            this.pManagementObj = null;
        }
        
        public unsafe HashAlgorithm(string nameOrLabelledHash) {
            this.requiredNameOrLabelledHash = nameOrLabelledHash;
            this.requiredAlgId = 0;
            this.pManagementObj = null;
        }
        
        public unsafe HashAlgorithm() {
            this.requiredNameOrLabelledHash = string.Empty;
            this.requiredAlgId = 0;
            this.pManagementObj = null;
        }
        
        public virtual void Dispose() {
            this.OnDispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// The reset comes first so that the result covers only this stream's bytes and none hashed
        /// by an earlier call.
        /// </summary>
        public byte[] ComputeHash(System.IO.Stream byteStream) {
            this.ResetHash();
            this.HashBytes(byteStream);
            return this.Hash;
        }
        
        public byte[] ComputeHash(byte[] buffer, int offset, int count) {
            this.ResetHash();
            this.HashBytes(buffer, offset, count);
            return this.Hash;
        }
        
        public byte[] ComputeHash(byte[] buffer) {
            return this.ComputeHash(buffer, 0, buffer.Length);
        }
        
        public string ComputeLabelledHash(System.IO.Stream byteStream) {
            this.ResetHash();
            this.HashBytes(byteStream);
            return this.LabelledHash;
        }
        
        public string ComputeLabelledHash(byte[] buffer, int offset, int count) {
            this.ResetHash();
            this.HashBytes(buffer, offset, count);
            return this.LabelledHash;
        }
        
        public string ComputeLabelledHash(byte[] buffer) {
            return this.ComputeLabelledHash(buffer, 0, buffer.Length);
        }
        
        /// <summary>
        /// Creates the native object if needed, so reading this on a new instance allocates native
        /// memory that Dispose must free.
        /// </summary>
        public unsafe int HashAlgId {
            get {
                this.InitHash();
                return EVManagedAPI.CHashAlgorithm_GetHashAlgId(this.pManagementObj);
            }
        }
        
        public unsafe System.UInt64 NumberOfBytesHashed {
            get {
                int hr = 0;
                this.InitHash();
                System.UInt64 retVal = EVManagedAPI.CHashAlgorithm_GetNumberOfBytesSoFar(this.pManagementObj);
                if ((hr < 0)) {
                    throw new System.Runtime.InteropServices.COMException("Unable to determine number of bytes hashed", hr);
                }
                return retVal;
            }
        }
        
        /// <summary>
        /// The digest of all bytes hashed into the current native object; reading it again gives
        /// the same value.
        /// </summary>
        public unsafe byte[] Hash {
            get {
                this.InitHash();
                return EVManagedAPI.CHashAlgorithm_GetHash(this.pManagementObj);
            }
        }
        
        /// <summary>
        /// The algorithm's name, ':' and the digest in Base64, the form the string constructor
        /// takes back.
        /// </summary>
        public unsafe string LabelledHash {
            get {
                this.InitHash();
                return EVManagedAPI.CHashAlgorithm_GetLabelledHash(this.pManagementObj);
            }
        }
        
        /// <summary>
        /// A pointer read here stops belonging to this object at the next ComputeHash, which
        /// releases it and creates another, or at Dispose.
        /// </summary>
        public unsafe CHashAlgorithm* HashAlgorithmObj {
            get {
                this.InitHash();
                return this.pManagementObj;
            }
        }
        
        private unsafe void HashBytes(System.IO.Stream bytes) {
            int count = 0;
            byte[] buffer = null;
            int blockSize = 0;
            if ((this.pManagementObj == null)) {
                throw new System.Runtime.InteropServices.COMException("CHashAlgorithm object not set");
            }
            // Seeking to 0 makes the whole stream count regardless of its position. A stream that
            // cannot seek is hashed from where it stands.
            if (bytes.CanSeek) {
                bytes.Seek(0, System.IO.SeekOrigin.Begin);
            }
            // With 4098-byte reads, a 10000-byte stream is hashed as 4098, 4098 and 1804 bytes,
            // and the loop stops when Read returns 0.
            blockSize = 4098;
            buffer = new byte[blockSize];
            count = 0;
            for (; true; ) {
                count = bytes.Read(buffer, 0, blockSize);
                if ((count > 0)) {
                    this.HashBytes(buffer, 0, count);
                }
                if ((count > 0)) {
                    continue;
                }
                break;
            }
        }
        
        /// <summary>
        /// Requires the native object. Within this class it is reached only after ResetHash has
        /// created one.
        /// </summary>
        private unsafe void HashBytes(byte[] buffer, int offset, int count) {
            if ((this.pManagementObj == null)) {
                throw new System.Runtime.InteropServices.COMException("CHashAlgorithm object not set");
            }
            EVManagedAPI.CHashAlgorithm_HashData(this.pManagementObj, buffer, offset, count);
        }
        
        /// <summary>
        /// Creates the native object when there is none, for the algorithm the constructor chose;
        /// an unknown algorithm throws NTE_BAD_ALGID.
        /// </summary>
        private unsafe void InitHash() {
            if ((this.pManagementObj == null)) {
                CHashAlgorithm* ptr = null;
                int hr = EVManagedAPI.CHashAlgorithm_Create(this.requiredAlgId, this.requiredNameOrLabelledHash, &ptr);
                if ((hr < 0)) {
                    throw new System.Runtime.InteropServices.COMException("Unable to create hash algorithm object", hr);
                }
                this.pManagementObj = ptr;
            }
        }
        
        /// <summary>
        /// Release must come first: InitHash does nothing while a pointer is set, so the old hash
        /// state would be kept.
        /// </summary>
        private void ResetHash() {
            this.ReleaseHash();
            this.InitHash();
        }
        
        /// <summary>
        /// The null check, together with clearing the pointer, means a repeated Dispose or
        /// FinalizeHashAlgorithm releases nothing the second time.
        /// </summary>
        private unsafe void ReleaseHash() {
            if ((this.pManagementObj != null)) {
                EVManagedAPI.CHashAlgorithm_ReleaseSelf(this.pManagementObj, 1);
                this.pManagementObj = null;
            }
        }
        
        private void OnDispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            this.ReleaseHash();
        }
        
        public void FinalizeHashAlgorithm() {
            System.GC.SuppressFinalize(this);
            this.OnDispose(false);
        }
    }
}
