/*
 * Plain data holder pairing a float duration with its time unit.
 */
namespace Telrino.OnTime.Stopwatch
{
	public class Duration
	{
		public float duration {get; set;}
		public TimeUnit time_unit {get; set;}
		public Duration()
		{
		}
	}
}
