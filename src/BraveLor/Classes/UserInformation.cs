/*
 * Access token, token type and user data; the constructor creates the user data object so it is
 * never null at first.
 */
namespace Telrino.OnTime.Stopwatch
{
	public class UserInformation
	{
		public string access_token { get; set; }
		public string token_type { get; set; }
		public UserInformationData data { get; set; }
		public UserInformation()
		{
			this.data = new UserInformationData();
		}
	}
}
