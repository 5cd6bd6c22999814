/*
 * Checks TimerItem's time keeping. Times holds alternating start and stop moments, and Duration
 * sums each pair, counting an open start up to now. Stop appends a stop only once.
 * TimeElapsedString converts to the signed-in user's unit and rounds as that user asks.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Telrino.OnTime.Stopwatch.Tests
{
    public class TimerItemTests
    {
        /// <summary>
        /// Each argument is a minute offset from a fixed start, read in pairs as start and stop.
        /// </summary>
        private static TimerItem Stopped(params int[] minutes)
        {
            var start = new DateTime(2026, 1, 5, 9, 0, 0);
            var times = new List<DateTime>();
            foreach (int m in minutes)
            {
                times.Add(start.AddMinutes(m));
            }
            return new TimerItem { Times = times, State = TimerItem.States.Stopped };
        }

        [Fact]
        public void DurationAddsUpEveryStartStopPair()
        {
            // The pairs are 0-30, 60-120 and 600-1500, so 30 + 60 + 900 = 990 minutes, shown as
            // 16:30:00. An item with no times has zero duration.
            TimerItem item = Stopped(0, 30, 60, 120, 600, 1500);

            Assert.Equal(TimeSpan.FromMinutes(990), item.Duration);
            Assert.Equal("16:30:00", item.DurationString);
            Assert.Equal(TimeSpan.Zero, new TimerItem().Duration);
        }

        [Fact]
        public void ARunningItemCountsUpToNow()
        {
            // The closed pair from -50 to -40 gives 10 minutes, and the open start at -10 adds
            // about 10 more up to now. The range 20 to 21 allows for the time the test itself
            // takes.
            var item = new TimerItem { Times = new List<DateTime> { DateTime.Now.AddMinutes(-50), DateTime.Now.AddMinutes(-40), DateTime.Now.AddMinutes(-10) } };
            item.State = TimerItem.States.Started;

            Assert.InRange(item.Duration.TotalMinutes, 20, 21);
            // The second Stop finds the item already stopped and returns false, so only one stop
            // is appended, making 4 times.
            Assert.True(item.Stop());
            Assert.False(item.Stop());
            Assert.Equal(4, item.Times.Count);
        }

        [Theory]
        [InlineData(RoundingType.None, 1.333)]
        [InlineData(RoundingType.Nearest, 1.25)]
        [InlineData(RoundingType.Up, 1.5)]
        [InlineData(RoundingType.Down, 1.25)]
        public void TimeElapsedIsInTheUsersUnitRoundedAsTheUserAsks(RoundingType rounding, double hours)
        {
            Telrino.SignIn();
            StopWatchSave.Instance.activeUserReference.TimeUnitTypeId = 2;
            StopWatchSave.Instance.activeUserReference.Rounding = rounding;
            StopWatchSave.Instance.activeUserReference.RoundingInterval = .25;

            // 80 minutes is 1.333 hours. At a quarter-hour interval, Nearest and Down both give
            // 1.25, and Up gives 1.5.
            Assert.Equal(hours.ToString("0.000") + " Hours", Stopped(0, 80).TimeElapsedString);
        }
    }
}
