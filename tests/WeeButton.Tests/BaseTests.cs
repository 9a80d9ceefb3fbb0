/*
 * Checks that CombineDateTimes returns the calendar day of its first argument joined to the time
 * of day of its second.
 */
using System;

using WeeButton.Constants;
using Xunit;

namespace WeeButton.Tests
{
    public class BaseTests
    {
        [Fact]
        public void CombineDateTimesTakesTheDayOfOneAndTheTimeOfTheOther()
        {
            DateTime combined = TimeOperations.CombineDateTimes(new DateTime(2026, 3, 4, 23, 59, 59), new DateTime(1999, 1, 1, 7, 8, 9));

            Assert.Equal(new DateTime(2026, 3, 4, 7, 8, 9), combined);
        }
    }
}
