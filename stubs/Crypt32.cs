// Stand-in for Windows' crypt32 DPAPI calls, CryptProtectData and CryptUnprotectData, which are not
// on Linux. The protection itself is done by System.Security.Cryptography.ProtectedData, which Mono
// implements with a per-user and a per-machine key store. The blob keeps what DPAPI's blob keeps:
// which key protected it (its first byte, 1 for the machine key) and, inside the protected part,
// the description.
namespace EVManagedSecurityWrapper {
    using System;
    using System.Security.Cryptography;
    
    internal static class Crypt32 {
        
        internal const int CRYPTPROTECT_UI_FORBIDDEN = 0x1;
        
        internal const int CRYPTPROTECT_LOCAL_MACHINE = 0x4;
        
        internal static bool CryptProtectData(byte[] dataIn, string dataDescr, byte[] optionalEntropy, System.IntPtr reserved, System.IntPtr promptStruct, int flags, out byte[] dataOut) {
            byte[] description = System.Text.Encoding.UTF8.GetBytes(dataDescr);
            byte[] plain = new byte[(4 + description.Length + dataIn.Length)];
            System.BitConverter.GetBytes(description.Length).CopyTo(plain, 0);
            description.CopyTo(plain, 4);
            dataIn.CopyTo(plain, (4 + description.Length));
            bool machine = ((flags & CRYPTPROTECT_LOCAL_MACHINE) != 0);
            byte[] protectedPart = System.Security.Cryptography.ProtectedData.Protect(plain, optionalEntropy, (machine ? System.Security.Cryptography.DataProtectionScope.LocalMachine : System.Security.Cryptography.DataProtectionScope.CurrentUser));
            dataOut = new byte[(1 + protectedPart.Length)];
            dataOut[0] = (byte)(machine ? 1 : 0);
            protectedPart.CopyTo(dataOut, 1);
            return true;
        }
        
        /// <summary>
        /// Returns false, with no output, for data that is damaged or protected with other entropy.
        /// </summary>
        internal static bool CryptUnprotectData(byte[] dataIn, out string dataDescr, byte[] optionalEntropy, System.IntPtr reserved, System.IntPtr promptStruct, int flags, out byte[] dataOut) {
            dataDescr = null;
            dataOut = null;
            if (((dataIn.Length < 2) || (dataIn[0] > 1))) {
                return false;
            }
            byte[] protectedPart = new byte[(dataIn.Length - 1)];
            System.Array.Copy(dataIn, 1, protectedPart, 0, protectedPart.Length);
            byte[] plain;
            try {
                plain = System.Security.Cryptography.ProtectedData.Unprotect(protectedPart, optionalEntropy, ((dataIn[0] == 1) ? System.Security.Cryptography.DataProtectionScope.LocalMachine : System.Security.Cryptography.DataProtectionScope.CurrentUser));
            }
            catch (System.Security.Cryptography.CryptographicException) {
                return false;
            }
            int descriptionLength = System.BitConverter.ToInt32(plain, 0);
            dataDescr = System.Text.Encoding.UTF8.GetString(plain, 4, descriptionLength);
            dataOut = new byte[(plain.Length - 4 - descriptionLength)];
            System.Array.Copy(plain, (4 + descriptionLength), dataOut, 0, dataOut.Length);
            return true;
        }
    }
}
