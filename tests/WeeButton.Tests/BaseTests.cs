using System;
using System.Globalization;

using WeeButton.Constants;
using Xunit;

namespace WeeButton.Tests
{
    public class BaseTests
    {
        [Fact]
        public void ManagersReadTheEnglishTextOfAKey()
        {
            ProgramOptions.Instance_.Culture_ = CultureInfo.CreateSpecificCulture("en");

            string text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("MISSION_SUCCESS", ProgramOptions.Instance_.Culture_);

            Assert.False(string.IsNullOrEmpty(text));
            Assert.Equal(text, ProgramOptions.Instance_.WeeTagMainMan_.GetString("MISSION_SUCCESS", ProgramOptions.Instance_.Culture_));
        }

        [Fact]
        public void CombineDateTimesTakesTheDayOfOneAndTheTimeOfTheOther()
        {
            DateTime combined = TimeOperations.CombineDateTimes(new DateTime(2026, 3, 4, 23, 59, 59), new DateTime(1999, 1, 1, 7, 8, 9));

            Assert.Equal(new DateTime(2026, 3, 4, 7, 8, 9), combined);
        }

        [Fact]
        public void BaseUnixTimeIsTheUnixEpoch()
        {
            DateTime utc = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            long milliseconds = (long)new TimeSpan(utc.Ticks - TimeOperations.baseUnixTime).TotalMilliseconds;

            Assert.Equal(new DateTimeOffset(utc).ToUnixTimeMilliseconds(), milliseconds);
        }
    }
}
