namespace EVManagedSecurityWrapper {
    public partial class EVRandom {
        
        /// <summary>
        /// Range handling is done entirely by the native routine.
        /// </summary>
        public static int GenerateRandomNumber(int minValue, int maxValue) {
            int theGenNo = EVManagedAPI.CCalgo_GenerateRandomNumber(minValue, maxValue);
            return theGenNo;
        }
        
        public static int GenerateRandomNumber(uint seed) {
            int theGenNo = EVManagedAPI.CCalgo_GenerateRandomNumber(seed);
            return theGenNo;
        }
        
        public static int GenerateRandomNumber() {
            int theGenNo = EVManagedAPI.CCalgo_GenerateRandomNumber();
            return theGenNo;
        }
        
        /// <summary>
        /// Default length of 128 for random data and random strings.
        /// </summary>
        public static byte[] GenerateRandomData() {
            return EVRandom.GenerateRandomData(128u);
        }
        
        public static string GenerateRandomString() {
            return EVRandom.GenerateRandomString(128u);
        }
    }
}
