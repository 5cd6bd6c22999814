/*
 * Holds a user's id, first name and last name.
 */
namespace Telrino.OnTime.Stopwatch
{
    public class UserInformationData
    {
        public int id { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
    }
}
