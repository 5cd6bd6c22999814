/*
 * A named release tied to a project, and a list wrapper built on OtData.
 */
namespace Telrino.OnTime.Stopwatch
{
	public class Release
	{
		public int id { get; set; }
		public string name { get; set; }
		public ProjectItem associated_project { get; set; }
		public Release()
		{
		}
	}

	public class Releases : OtData<Release>
	{
		public Releases()
		{
		}
	}
}
