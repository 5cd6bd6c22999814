/*
 * Submits a stopped 40-minute timer through the submit form against the test server. It checks the
 * rounded hours shown and that the remaining estimate is written back to the item on the server.
 * It also checks that a work log the server refuses ends the dialog with Abort instead of OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Telrino.OnTime.Stopwatch.Tests
{
    public class SubmitTests
    {
        [Fact]
        public void SubmitShowsTheRoundedTimeAndPostsTheRemainingEstimate()
        {
            Telrino.SignIn();
            StoredUser user = StopWatchSave.Instance.activeUserReference;
            // Unit type 2 shows hours, as the hrs label confirms. 40 minutes is 0.667 hours, and
            // rounding up to a quarter gives 0.75.
            user.TimeUnitTypeId = 2;
            user.Rounding = RoundingType.Up;
            user.RoundingInterval = .25;
            var start = new DateTime(2026, 1, 5, 9, 0, 0);
            var item = new TimerItem(1, (int)item_type.defects, "1", "Bugs", "Crash on start", "Beta", "High", 1);
            item.Times = new List<DateTime> { start, start.AddMinutes(40) };
            item.State = TimerItem.States.Stopped;

            var submit = new FrmSubmit();
            Assert.True(submit.PreShow(item));
            // Both sides are formatted with the current culture, so the check holds whatever the
            // decimal separator is.
            Assert.Equal(.75.ToString("0.000"), Telrino.Field<TextBox>(submit, "txtTimeSpent").Text);
            Assert.Equal(1.2.ToString(), Telrino.Field<TextBox>(submit, "txtRemainingEstimate").Text);
            Assert.Equal("hrs", Telrino.Field<Label>(submit, "lblRemainingEstimateUnit").Text);

            Telrino.Call(submit, "btnOk_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, submit.DialogResult);
            // The 1.2 the form prefilled is what OK posts. Reading the bug back from the server
            // must show that remaining duration.
            Assert.Equal(1.2f, OnTimeHandler.getItemDataById(item_type.defects, "1").remaining_duration.duration);

            // A work log the server refuses is no success, so the caller keeps the item's time.
            var refused = new FrmSubmit();
            Assert.True(refused.PreShow(item));
            // PreShow ran while the token was still good, so only the work log post meets the
            // invalid token.
            OnTimeHandler.user.access_token = "expired";
            Telrino.Call(refused, "btnOk_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.Abort, refused.DialogResult);
        }
    }
}
