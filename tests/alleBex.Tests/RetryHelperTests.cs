using System;
using Xunit;

namespace alleBex.Tests
{
    public class RetryHelperTests
    {
        [Fact]
        public void Retry_GivesUpAfterRetriesPlusOneAttempts()
        {
            int attempts = 0;
            int errors = 0;
            int result;
            // With 2 retries the action runs 1 + 2 = 3 times, and the error callback sees each of
            // the 3 failures.
            bool ok = RetryHelper.Retry<int>(() => { attempts++; throw new InvalidOperationException(); }, out result, e => errors++, null, 2);
            Assert.False(ok);
            Assert.Equal(3, attempts);
            Assert.Equal(3, errors);
        }
    }
}
