/*
 * Shapes of a work-log entry: the user, time spent, item, log type, description, timestamp and
 * remaining time. OtWorkLogs wraps a list of entries under data, the same way as the other OtData
 * lists.
 */
using System;

namespace Telrino.OnTime.Stopwatch
{
	public class WorkDone
	{
		public float duration{ get; set; }
		public TimeUnit time_unit { get; set; }
		public WorkDone()
		{
		}
	}

	public class WorklogType
	{
		public int id { get; set; }
		public WorklogType()
		{
		}
	}

	public class RemainingTime
	{
		public float duration { get; set; }
		public TimeUnit time_unit { get; set; }
		public RemainingTime()
		{
		}
	}

	public class PostWorkLog
	{
		public UserInformationData user { get; set; }
		public WorkDone work_done { get; set; }
		public TypeItem item { get; set; }
		public WorklogType work_log_type { get; set; }
		public string description { get; set; }
		/// <summary>
		/// DateTime is why this file imports System.
		/// </summary>
		public DateTime date_time { get; set; }
		public RemainingTime remaining_time { get; set; }

		public PostWorkLog()
		{
		}
	}

	public class OtWorkLogs : OtData<PostWorkLog>
	{
		public OtWorkLogs()
		{
		}
	}
}
