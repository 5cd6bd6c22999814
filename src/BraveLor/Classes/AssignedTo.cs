/*
 * Plain data holder pairing an id with a name.
 */
namespace Telrino.OnTime.Stopwatch
{
	public class AssignedTo
	{
		public int id {get; set;}
		public string name {get; set;}
		public AssignedTo()
		{
		}
	}
}
