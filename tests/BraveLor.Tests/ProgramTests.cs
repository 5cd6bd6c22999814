/*
 * Tests what sign-in leaves in StopWatchSave. The saved state is read back through
 * StopWatchSave.Load after Instance is cleared, and a refused sign-in is checked starting from an
 * empty StopWatchSave with no OnTimeHandler user.
 */
using Xunit;

namespace Telrino.OnTime.Stopwatch.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void SignInFindsTheUsersTrackerAndSavesTheUrl()
        {
            Telrino.SignIn();

            Assert.Equal(1, StopWatchSave.Instance.activeUserReference.id);
            // Clearing Instance first makes the checks below test what Load produces rather than
            // the object already in memory.
            StopWatchSave.Instance = null;
            StopWatchSave.Load();
            Assert.Equal(Telrino.Url, StopWatchSave.Instance.activeUrl);
            Assert.Equal(1, StopWatchSave.Instance.SavedUrls[0].Users[0].id);
        }

        [Fact]
        public void WrongPasswordLeavesNobodySignedIn()
        {
            StopWatchSave.Instance = new StopWatchSave();
            OnTimeHandler.user = null;

            Assert.False(new FrmLogin().SignIn(Telrino.Url, "jane", "wrong"));
            Assert.Null(OnTimeHandler.user);
            Assert.Null(StopWatchSave.Instance.activeUserReference);
        }
    }
}
