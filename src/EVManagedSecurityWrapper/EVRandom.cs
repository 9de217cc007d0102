/*
 * Passes random-number requests to EVManagedAPI's native generator and builds alphanumeric strings
 * from its integers. The parameterless data and string forms ask for 128 bytes and 128 characters.
 */
namespace EVManagedSecurityWrapper {
    public partial class EVRandom {
        
        public static int GenerateRandomNumber(int minValue, int maxValue) {
            return EVManagedAPI.CCalgo_GenerateRandomNumber(minValue, maxValue);
        }
        
        public static int GenerateRandomNumber(uint seed) {
            return EVManagedAPI.CCalgo_GenerateRandomNumber(seed);
        }
        
        public static int GenerateRandomNumber() {
            return EVManagedAPI.CCalgo_GenerateRandomNumber();
        }
        
        public static byte[] GenerateRandomData() {
            return EVRandom.GenerateRandomData(128u);
        }
        
        public static string GenerateRandomString() {
            return EVRandom.GenerateRandomString(128u);
        }
        
        public static byte[] GenerateRandomData(uint length) {
            return EVManagedAPI.CCalgo_GenerateRandomData(length);
        }
        
        /// <summary>
        /// Each character is drawn uniformly from A-Z, a-z and 0-9.
        /// </summary>
        public static string GenerateRandomString(uint length) {
            const string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            // A length of 0 gives an empty string without calling the generator.
            char[] chars = new char[length];
            for (int i = 0; (i < chars.Length); i++) {
                // The alphabet has 62 characters, so the bounds passed are 0 and 61. A draw of 26
                // picks 'a' and a draw of 61 picks '9'.
                chars[i] = alphabet[EVRandom.GenerateRandomNumber(0, (alphabet.Length - 1))];
            }
            return new string(chars);
        }
    }
}
