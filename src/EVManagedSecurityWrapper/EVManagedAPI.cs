namespace EVManagedSecurityWrapper {
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    
    /// <summary>
    /// The library's native half: the CryptoAPI-backed functions behind the CHashAlgorithm and
    /// CCryptoKey records, done with System.Security.Cryptography. A native object is unmanaged
    /// memory of its record's size whose first pointer-sized slot holds a GCHandle: to the hash's
    /// state for CHashAlgorithm, and to the derived key (the key handle, 0 before) for CCryptoKey.
    /// </summary>
    internal static unsafe class EVManagedAPI {
        
        internal const int E_POINTER = unchecked((int)0x80004003);
        
        internal const int NTE_BAD_KEY = unchecked((int)0x80090003);
        
        internal const int NTE_BAD_DATA = unchecked((int)0x80090005);
        
        internal const int NTE_BAD_ALGID = unchecked((int)0x80090008);
        
        internal const int NTE_BAD_FLAGS = unchecked((int)0x80090009);
        
        /// <summary>
        /// CryptoAPI ALG_IDs and names of the hash algorithms, index for index; a name's spelling
        /// here is the one a labelled hash carries.
        /// </summary>
        private static readonly int[] HashAlgIds = new int[] { 0x8003, 0x8004, 0x800C, 0x800D, 0x800E };
        
        private static readonly string[] HashAlgNames = new string[] { "MD5", "SHA1", "SHA256", "SHA384", "SHA512" };
        
        private const int CALG_SHA_256 = 0x800C;
        
        private static readonly System.Security.Cryptography.RandomNumberGenerator Random = System.Security.Cryptography.RandomNumberGenerator.Create();
        
        private sealed class HashState : System.IDisposable {
            internal int AlgId;
            internal string Name;
            internal System.Security.Cryptography.HashAlgorithm Algorithm;
            internal System.UInt64 BytesSoFar;
            internal byte[] Digest;
            
            public void Dispose() {
                this.Algorithm.Dispose();
            }
        }
        
        private static void* CreateObject(int size, object state) {
            System.IntPtr p = Marshal.AllocHGlobal(size);
            for (int i = 0; (i < size); i++) {
                ((byte*)p)[i] = 0;
            }
            EVManagedAPI.SetState((void*)p, state);
            return (void*)p;
        }
        
        private static object GetState(void* p) {
            System.IntPtr handle = *(System.IntPtr*)p;
            return ((handle == System.IntPtr.Zero) ? null : GCHandle.FromIntPtr(handle).Target);
        }
        
        /// <summary>
        /// Replaces the object's state, disposing the state it held before.
        /// </summary>
        private static void SetState(void* p, object state) {
            System.IntPtr handle = *(System.IntPtr*)p;
            if ((handle != System.IntPtr.Zero)) {
                GCHandle oldState = GCHandle.FromIntPtr(handle);
                if ((oldState.Target is System.IDisposable)) {
                    ((System.IDisposable)oldState.Target).Dispose();
                }
                oldState.Free();
            }
            *(System.IntPtr*)p = ((state == null) ? System.IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(state)));
        }
        
        private static void ReleaseObject(void* p) {
            EVManagedAPI.SetState(p, null);
            Marshal.FreeHGlobal((System.IntPtr)p);
        }
        
        /// <summary>
        /// Creates a hash object for the algorithm that the name, or a labelled hash's label before
        /// the ':', names; with no name, for algId, and for SHA256 when algId is 0. Returns
        /// NTE_BAD_ALGID and leaves ppHash null for an algorithm it does not know.
        /// </summary>
        internal static int CHashAlgorithm_Create(int algId, string nameOrLabelledHash, CHashAlgorithm** ppHash) {
            *ppHash = null;
            int index = -1;
            if (!string.IsNullOrEmpty(nameOrLabelledHash)) {
                int colon = nameOrLabelledHash.IndexOf(':');
                string name = ((colon < 0) ? nameOrLabelledHash : nameOrLabelledHash.Substring(0, colon));
                for (int i = 0; (i < HashAlgNames.Length); i++) {
                    if (string.Equals(HashAlgNames[i], name, System.StringComparison.OrdinalIgnoreCase)) {
                        index = i;
                    }
                }
            }
            else {
                index = System.Array.IndexOf(HashAlgIds, ((algId == 0) ? CALG_SHA_256 : algId));
            }
            if ((index < 0)) {
                return NTE_BAD_ALGID;
            }
            HashState state = new HashState();
            state.AlgId = HashAlgIds[index];
            state.Name = HashAlgNames[index];
            state.Algorithm = System.Security.Cryptography.HashAlgorithm.Create(state.Name);
            *ppHash = (CHashAlgorithm*)EVManagedAPI.CreateObject(sizeof(CHashAlgorithm), state);
            return 0;
        }
        
        internal static void CHashAlgorithm_HashData(CHashAlgorithm* pHash, byte[] buffer, int offset, int count) {
            HashState state = (HashState)EVManagedAPI.GetState(pHash);
            state.Algorithm.TransformBlock(buffer, offset, count, null, 0);
            state.BytesSoFar += (System.UInt64)count;
        }
        
        /// <summary>
        /// Finishes the hash on first call; later calls give the same digest.
        /// </summary>
        internal static byte[] CHashAlgorithm_GetHash(CHashAlgorithm* pHash) {
            HashState state = (HashState)EVManagedAPI.GetState(pHash);
            if ((state.Digest == null)) {
                state.Algorithm.TransformFinalBlock(new byte[0], 0, 0);
                state.Digest = state.Algorithm.Hash;
            }
            return (byte[])state.Digest.Clone();
        }
        
        internal static string CHashAlgorithm_GetLabelledHash(CHashAlgorithm* pHash) {
            byte[] digest = EVManagedAPI.CHashAlgorithm_GetHash(pHash);
            return (((HashState)EVManagedAPI.GetState(pHash)).Name + ":" + System.Convert.ToBase64String(digest));
        }
        
        internal static int CHashAlgorithm_GetHashAlgId(CHashAlgorithm* pHash) {
            return ((HashState)EVManagedAPI.GetState(pHash)).AlgId;
        }
        
        internal static System.UInt64 CHashAlgorithm_GetNumberOfBytesSoFar(CHashAlgorithm* pHash) {
            return ((HashState)EVManagedAPI.GetState(pHash)).BytesSoFar;
        }
        
        internal static void CHashAlgorithm_ReleaseSelf(CHashAlgorithm* pHash, uint flags) {
            EVManagedAPI.ReleaseObject(pHash);
        }
        
        internal static CCryptoKey* CCalgoCryptoKey_Create() {
            return (CCryptoKey*)EVManagedAPI.CreateObject(sizeof(CCryptoKey), null);
        }
        
        /// <summary>
        /// CryptDeriveKey for an AES key in CBC mode with a zero IV and PKCS#7 padding. The upper
        /// 16 bits of flags give the key length in bits (0 for 256); the key is the start of the
        /// hash's digest, or, when the digest is too short, of the digest XORed into 64 bytes of
        /// 0x36 and of 0x5C, each hashed again with the same algorithm and joined.
        /// </summary>
        internal static int CCalgoDeriveKey(CCryptoKey* pKey, CHashAlgorithm* pHash, uint flags) {
            if (((pKey == null) || (pHash == null))) {
                return E_POINTER;
            }
            int keyBits = (int)(flags >> 16);
            if ((keyBits == 0)) {
                keyBits = 256;
            }
            if (((keyBits != 128) && ((keyBits != 192) && (keyBits != 256)))) {
                return NTE_BAD_FLAGS;
            }
            byte[] digest = EVManagedAPI.CHashAlgorithm_GetHash(pHash);
            byte[] material = digest;
            if ((digest.Length < (keyBits / 8))) {
                string name = ((HashState)EVManagedAPI.GetState(pHash)).Name;
                byte[] inner = new byte[64];
                byte[] outer = new byte[64];
                for (int i = 0; (i < 64); i++) {
                    inner[i] = (byte)(0x36 ^ ((i < digest.Length) ? digest[i] : 0));
                    outer[i] = (byte)(0x5C ^ ((i < digest.Length) ? digest[i] : 0));
                }
                System.Security.Cryptography.HashAlgorithm algorithm = System.Security.Cryptography.HashAlgorithm.Create(name);
                byte[] first = algorithm.ComputeHash(inner);
                byte[] second = algorithm.ComputeHash(outer);
                material = new byte[(first.Length + second.Length)];
                first.CopyTo(material, 0);
                second.CopyTo(material, first.Length);
            }
            byte[] keyBytes = new byte[(keyBits / 8)];
            System.Array.Copy(material, keyBytes, keyBytes.Length);
            System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create();
            aes.Mode = System.Security.Cryptography.CipherMode.CBC;
            aes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
            aes.Key = keyBytes;
            aes.IV = new byte[(aes.BlockSize / 8)];
            EVManagedAPI.SetState(pKey, aes);
            return 0;
        }
        
        internal static System.UInt64 CCalgoCryptoKey_GetKey(CCryptoKey* pKey) {
            return (System.UInt64)(*(System.IntPtr*)pKey).ToInt64();
        }
        
        internal static System.UInt64 CCalgoCryptoKey_GetKeyBlockLen(CCryptoKey* pKey) {
            System.Security.Cryptography.Aes aes = (System.Security.Cryptography.Aes)EVManagedAPI.GetState(pKey);
            return ((aes == null) ? 0UL : (System.UInt64)aes.BlockSize);
        }
        
        /// <summary>
        /// The cipher of a derived key, one message at a time; null for a key never derived.
        /// </summary>
        internal static System.Security.Cryptography.ICryptoTransform CCalgoCryptoKey_CreateTransform(CCryptoKey* pKey, bool encrypt) {
            System.Security.Cryptography.Aes aes = (System.Security.Cryptography.Aes)EVManagedAPI.GetState(pKey);
            if ((aes == null)) {
                return null;
            }
            return (encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor());
        }
        
        internal static void CCalgoCryptoKey_ReleaseSelf(CCryptoKey* pKey, uint flags) {
            EVManagedAPI.ReleaseObject(pKey);
        }
        
        internal static byte[] CCalgo_GenerateRandomData(uint length) {
            byte[] data = new byte[length];
            Random.GetBytes(data);
            return data;
        }
        
        /// <summary>
        /// Uniform over both bounds, taken in either order.
        /// </summary>
        internal static int CCalgo_GenerateRandomNumber(int minValue, int maxValue) {
            long low = System.Math.Min(minValue, maxValue);
            System.UInt64 span = (System.UInt64)(System.Math.Max(minValue, maxValue) - low + 1);
            System.UInt64 limit = (System.UInt64.MaxValue - (System.UInt64.MaxValue % span));
            System.UInt64 draw;
            do {
                draw = System.BitConverter.ToUInt64(EVManagedAPI.CCalgo_GenerateRandomData(8), 0);
            } while ((draw >= limit));
            return (int)(low + (long)(draw % span));
        }
        
        /// <summary>
        /// srand(seed) then rand(): the C runtime's linear congruential generator, 0 to 32767.
        /// </summary>
        internal static int CCalgo_GenerateRandomNumber(uint seed) {
            uint state = unchecked((seed * 214013u) + 2531011u);
            return (int)((state >> 16) & 0x7FFF);
        }
        
        internal static int CCalgo_GenerateRandomNumber() {
            return (System.BitConverter.ToInt32(EVManagedAPI.CCalgo_GenerateRandomData(4), 0) & 0x7FFFFFFF);
        }
    }
}
