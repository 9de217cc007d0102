/*
 * These tests check the hash wrapper against known test vectors. They cover whole-stream and
 * buffer-range hashing, labelled hashes, and unknown algorithms, which surface as NTE_BAD_ALGID
 * only once hashing starts.
 */
namespace EVManagedSecurityWrapper.Tests {
    using System;
    using System.IO;
    using Xunit;
    
    public class HashAlgorithmTests {
        
        private static readonly byte[] Abc = System.Text.Encoding.ASCII.GetBytes("abc");
        
        [Fact]
        public void DigestsOfAbcMatchFips180() {
            using (HashAlgorithm sha256 = new HashAlgorithm()) {
                // The FIPS 180 digest of "abc". The parameterless constructor selects SHA-256,
                // which reports ALG_ID 0x800C.
                Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", System.BitConverter.ToString(sha256.ComputeHash(Abc)).Replace("-", string.Empty));
                Assert.Equal(0x800C, sha256.HashAlgId);
            }
            using (HashAlgorithm sha1 = new HashAlgorithm(0x8004)) {
                Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", System.BitConverter.ToString(sha1.ComputeHash(Abc)).Replace("-", string.Empty));
            }
        }
        
        [Fact]
        public void StreamAndBufferRangeGiveSameDigestAndCount() {
            byte[] data = new byte[10000];
            new System.Random(1).NextBytes(data);
            // The name is matched without regard to case, so "sha512" finds SHA512.
            HashAlgorithm hash = new HashAlgorithm("sha512");
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data);
            // Although the position is 5000, the test expects all 10000 bytes to be hashed.
            stream.Position = 5000;
            byte[] fromStream = hash.ComputeHash(stream);
            Assert.Equal(10000UL, hash.NumberOfBytesHashed);
            byte[] padded = new byte[10010];
            data.CopyTo(padded, 7);
            // The 7-byte offset checks that only the given range is hashed. The count is 10000
            // again, not 20000, so it restarts with each ComputeHash.
            Assert.Equal(fromStream, hash.ComputeHash(padded, 7, 10000));
            Assert.Equal(10000UL, hash.NumberOfBytesHashed);
            Assert.Equal(fromStream, hash.Hash);
        }
        
        [Fact]
        public void StoredLabelledHashChecksOnlyItsData() {
            string stored = new HashAlgorithm("SHA1").ComputeLabelledHash(Abc);
            Assert.Equal("SHA1:qZk+NkcGgWq6PiVxeFDCbJzQ2J0=", stored);
            // Only the label before ':' picks the algorithm, and the stored digest is ignored.
            // Recomputing over the same data reproduces the stored string, and other data does
            // not.
            Assert.Equal(stored, new HashAlgorithm(stored).ComputeLabelledHash(Abc));
            Assert.NotEqual(stored, new HashAlgorithm(stored).ComputeLabelledHash(System.Text.Encoding.ASCII.GetBytes("abd")));
        }
        
        [Fact]
        public void UnknownAlgorithmThrowsBadAlgId() {
            // 0x1234 is not in the ALG_ID table, and "WHIRL" is not a known name.
            Assert.Equal(unchecked((int)0x80090008), Assert.Throws<System.Runtime.InteropServices.COMException>(() => new HashAlgorithm(0x1234).ComputeHash(Abc)).ErrorCode);
            Assert.Equal(unchecked((int)0x80090008), Assert.Throws<System.Runtime.InteropServices.COMException>(() => new HashAlgorithm("WHIRL:abc").ComputeHash(Abc)).ErrorCode);
        }
    }
}
