/*
 * Stopwatch for one work item that keeps a flat list of timestamps alternating start, stop, start,
 * stop. Start appends a start time only when not running, and Stop appends a stop time only when
 * running. This keeps even indexes as starts and odd indexes as stops, and Duration, TimeLog and
 * StateString all depend on that layout. TimeElapsedString formats the total in the active user's
 * time unit, which it looks up in OnTimeHandler.units. Properties are marked for XML
 * serialization, and the parameterless constructor lets a serializer create instances.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace Telrino.OnTime.Stopwatch
{
	[Serializable]
	public sealed class TimerItem : IComparable
	{
		int _itemId;
		int _itemTypeId;
		string _itemNumber, _itemTypeName, _name, _project, _priority;
		int _prioritySortOrder;

		/*
		 * State:
		 * 0 = New
		 * 1 = Started
		 * 2 = Stopped
		 */
		List<DateTime> _times;
		/// <summary>
		/// Holds one of the States values and chooses how Duration reads _times.
		/// </summary>
		int _state;

		public static class States
		{
			public const int New = 0;
			public const int Started = 1;
			public const int Stopped = 2;
			/// <summary>
			/// Shares value 0 with New, so a posted item is indistinguishable from a new one.
			/// </summary>
			public const int Posted = 0; // A submitted item is cleared back to New.
		}
		
		[XmlElement()]
		public int ItemID { get { return _itemId; } set { _itemId = value; } }
		[XmlElement()]
		public int ItemTypeID { get { return _itemTypeId; } set { _itemTypeId = value; } }

		[XmlElement()]
		public string ItemNumber { get { return _itemNumber; } set { _itemNumber = value; } }
		[XmlElement()]
		public string ItemTypeName { get { return _itemTypeName; } set { _itemTypeName = value; } }
		[XmlElement()]
		public string Name { get { return _name; } set { _name = value; } }
		[XmlElement()]
		public string Project { get { return _project; } set { _project = value; } }
		[XmlElement()]
		public string Priority { get { return _priority; } set { _priority = value; } }
		[XmlElement()]
		public int PrioritySortOrder { get { return _prioritySortOrder; } set { _prioritySortOrder = value; } }
		[XmlElement()]
		public List<DateTime> Times { get { return _times; } set { _times = value; } }
		[XmlElement()]
		public int State { get { return _state; } set { _state = value; } }

		/// <summary>
		/// Adds up every start-to-stop span, and while running also counts the span from the last
		/// start to now.
		/// </summary>
		public TimeSpan Duration
		{
			get
			{
				if (IsNew())
					return TimeSpan.Zero;

				if (IsRunning())
				{
					TimeSpan ret = TimeSpan.Zero;
					ret += (DateTime.Now - _times[_times.Count - 1]); // Add time between last start and now

					// While running the count is odd, so pairs are taken backwards before the
					// trailing start. With times [9:00, 9:30, 10:00] at 10:15, this gives 15 min
					// plus 30 min, or 45 min.
					for (int i = _times.Count - 2; i > 0; i -= 2)
					{
						ret += (_times[i] - _times[i - 1]);
					}
				
					return ret;
				}
				else
				{
					TimeSpan ret = TimeSpan.Zero;
					// When stopped the count is even, so pairs are (0,1), (2,3) and so on. For
					// [9:00, 9:30, 10:00, 10:20], that is 30 + 20 = 50 min.
					for (int i = 1; i < _times.Count; i += 2)
					{
						ret += (_times[i] - _times[i - 1]);
					}
					return ret;
				}
			}
		}

		public string TimeElapsedString
		{
			get
			{
				TimeSpan duration = this.Duration;
				string strTotalHoursElapsed = "";
				TimeUnit selectedTimeUnit = new TimeUnit();
				// With no active user, a default unit is built: id 2, "Hours", "hrs", conversion
				// factor 60.
				if (StopWatchSave.Instance.activeUserReference == null)
				{
					selectedTimeUnit.id = 2;
					selectedTimeUnit.name = "Hours";
					selectedTimeUnit.abbreviation = "hrs";
					selectedTimeUnit.conversion_factor = 60;
				}
				else
				{
					selectedTimeUnit.id = StopWatchSave.Instance.activeUserReference.TimeUnitTypeId;
					// Copies fields from the unit whose id matches, and a later match overwrites
					// an earlier one. With no match, name, abbreviation and factor keep their
					// defaults.
					foreach (TimeUnit t in OnTimeHandler.units)
					{
						if (t.id == selectedTimeUnit.id)
						{
							selectedTimeUnit.name = t.name;
							selectedTimeUnit.abbreviation = t.abbreviation;
							selectedTimeUnit.conversion_factor = t.conversion_factor;
						}
					}
				}
				strTotalHoursElapsed += (OnTimeTimerMethods.RoundTotalTime(duration, selectedTimeUnit));

				strTotalHoursElapsed = strTotalHoursElapsed + " " + selectedTimeUnit.name;

				return strTotalHoursElapsed; 
			}
		}

		public string DurationString
		{
			get
			{
				TimeSpan duration = this.Duration;
				string strHoursCounter = "";
				// Folds days into hours so the hour field can exceed 23. For example, 1 day 2 h 3
				// min 4 s gives "26:03:04".
				int hours = duration.Hours + (duration.Days * 24);
				strHoursCounter += hours.ToString("0");
				strHoursCounter += ":";
				strHoursCounter += (duration.Minutes.ToString("00"));
				strHoursCounter += ":";
				strHoursCounter += (duration.Seconds.ToString("00"));
				return strHoursCounter;
			}
		}

		public string StateString
		{
			get
			{
				if (IsNew())
					return "Not Started";
				if (IsRunning())
					return "In Progress";
				return "Stopped";
			}
		}

		public TimerItem(int itemid, int itemtypeid, string itemnumber, string itemtypename, string name, string project, string priority, int prioritysortorder)
		{
			_itemId = itemid;
			_itemNumber = itemnumber;
			_itemTypeId = itemtypeid;
			_itemTypeName = itemtypename;
			_name = name;
			_project = project;
			_times = new List<DateTime>();
			_state = States.New;
			_priority = priority;
			_prioritySortOrder = prioritysortorder;
		}

		/// <summary>
		/// Chains to the main constructor so _times is a fresh empty list and the state is New. The
		/// -99 values mark fields not yet filled.
		/// </summary>
		public TimerItem()
			: this(-99, -99, "", "", "", "", "", -99)
		{
		}

		public int CompareTo(object obj) //implement interface IComparable
		{
			if (obj is TimerItem)
			{
				TimerItem param = obj as TimerItem;
				int iditem = this.ItemID;
				// Compares the text "id typename", so ids sort as strings. For example, "10 Bug"
				// comes before "9 Bug" because '1' sorts before '9'.
				return String.Compare((iditem.ToString() + " " + this.ItemTypeName), (param.ItemID.ToString() + " " + param.ItemTypeName));
			}
			else
				return -99; // comparing wrong type, shouldn't ever happen
		}

		/*
		 * State Management Functions
		 */
		public bool Start()
		{
			// A second Start while running is refused, so two starts never sit next to each other
			// in _times.
			if (IsRunning())
				return false;
			_times.Add(DateTime.Now);
			_state = States.Started;
			return true;
		}

		public bool Stop()
		{
			// Stop only records while running, which keeps the start/stop pairing intact.
			if (IsRunning())
			{
				_times.Add(DateTime.Now);
				_state = States.Stopped;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Drops all recorded spans and returns to New, which is also the Posted value.
		/// </summary>
		public bool ClearTimes()
		{
			_state = States.New;
			_times.Clear();
			return true;
		}

		public string TimeLog()
		{
			StringBuilder ret = new StringBuilder();

			ret.Append("----------------------------\r\n");

			if (IsNew())
			{
				ret.Append("Not Started");
				ret.Append("\r\n");
			}
			else
			{
				for (int i = 0; i < _times.Count; i++)
				{
					// Even indexes are starts and odd ones are stops, matching how Start and Stop
					// append.
					ret.Append(i % 2 == 0 ? "Start: " : "Stop: ");
					// Adds the standard or daylight zone name according to whether that moment
					// falls in daylight saving time.
					ret.Append(_times[i].ToString("g") + " " + (TimeZone.CurrentTimeZone.IsDaylightSavingTime(_times[i]) ? TimeZone.CurrentTimeZone.DaylightName : TimeZone.CurrentTimeZone.StandardName));
					ret.Append("\r\n");
				}
			}

			ret.Append("----------------------------\r\n");

			return ret.ToString();
		}

		public bool IsRunning()
		{
			return _state == States.Started;
		}
		public bool IsStopped()
		{
			return _state == States.Stopped;
		}
		public bool IsNew()
		{
			return _state == States.New;
		}
	}
}
#pragma warning restore 1591
