/*
 * Holds a saved filter's id and name; Filters wraps the server's list of them.
 */
namespace Telrino.OnTime.Stopwatch
{
    public class Filter
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Filters : OtData<Filter>
    {
    }
}
