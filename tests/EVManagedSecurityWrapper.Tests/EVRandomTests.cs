/*
 * These tests check EVRandom's range, seeded, byte and string generators.
 */
namespace EVManagedSecurityWrapper.Tests {
    using System;
    using System.Linq;
    using Xunit;
    
    public class EVRandomTests {
        
        [Fact]
        public void RangeReachesBothEndsEitherWayRound() {
            // Bounds are given alternately as (1, 5) and (5, 1). The chance of 400 draws all
            // missing one end is 0.8^400, which is negligible.
            int[] draws = Enumerable.Range(0, 400).Select(i => ((i % 2) == 0) ? EVRandom.GenerateRandomNumber(1, 5) : EVRandom.GenerateRandomNumber(5, 1)).ToArray();
            Assert.All(draws, n => Assert.InRange(n, 1, 5));
            Assert.Contains(1, draws);
            Assert.Contains(5, draws);
        }
        
        [Fact]
        public void SameSeedGivesSameNumber() {
            // The seeded C-runtime step in EVManagedAPI is deterministic and yields 0 to 32767.
            // For example, seed 42 gives (42·214013+2531011)>>16 = 175.
            Assert.Equal(EVRandom.GenerateRandomNumber(42u), EVRandom.GenerateRandomNumber(42u));
            Assert.InRange(EVRandom.GenerateRandomNumber(42u), 0, int.MaxValue);
            Assert.InRange(EVRandom.GenerateRandomNumber(), 0, int.MaxValue);
        }
        
        [Fact]
        public void DataAndStringHaveAskedLength() {
            // With no argument, data and strings default to 128 bytes or characters.
            Assert.Equal(128, EVRandom.GenerateRandomData().Length);
            Assert.Empty(EVRandom.GenerateRandomData(0));
            Assert.Equal(128, EVRandom.GenerateRandomString().Length);
            Assert.Matches("^[A-Za-z0-9]{300}$", EVRandom.GenerateRandomString(300));
        }
    }
}
