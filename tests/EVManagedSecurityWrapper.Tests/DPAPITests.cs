/*
 * These tests round-trip text and streams through DPAPI with both the user key and the machine
 * key. They check that the description comes back and that a wrong entropy turns into a
 * COMException rather than garbage.
 */
namespace EVManagedSecurityWrapper.Tests {
    using System;
    using System.IO;
    using Xunit;
    
    public class DPAPITests {
        
        [Fact]
        public void TextRoundTripGivesBackTextAndDescription() {
            string cipherText = DPAPI.Encrypt(KeyType.UserKey, "secret text", "entropy", "my description");
            string description = null;
            // The description travels inside the protected part, so it is only returned when
            // unprotection succeeds.
            Assert.Equal("secret text", DPAPI.Decrypt(cipherText, "entropy", ref description));
            Assert.Equal("my description", description);
        }
        
        [Fact]
        public void MachineKeyRoundTrip() {
            // A machine-key blob starts with byte 1, and Decrypt picks the machine scope from that
            // byte.
            string cipherText = DPAPI.Encrypt(KeyType.MachineKey, "machine text");
            Assert.Equal("machine text", DPAPI.Decrypt(cipherText));
        }
        
        [Fact]
        public void WrongEntropyThrowsCOMException() {
            string cipherText = DPAPI.Encrypt(KeyType.UserKey, "secret text", "entropy");
            string description = null;
            // With other entropy, unprotecting fails, and the test expects that failure to surface
            // as a COMException.
            Assert.Throws<System.Runtime.InteropServices.COMException>(() => DPAPI.Decrypt(cipherText, "other", ref description));
        }
        
        [Fact]
        public void StreamRoundTrip() {
            byte[] data = System.Text.Encoding.UTF8.GetBytes("stream contents");
            System.IO.Stream cipher = DPAPI.Encrypt(new System.IO.MemoryStream(data));
            System.IO.MemoryStream plain = (System.IO.MemoryStream)DPAPI.Decrypt(cipher);
            Assert.Equal(data, plain.ToArray());
        }
    }
}
