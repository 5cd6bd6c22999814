/*
 * Data shapes for projects, item types, work items and time units, plus a list-box item whose
 * ToString supplies display text. OtData<T> wraps a list in a single data property, and Projects
 * and TimeUnits reuse it for their lists. ProjectItem can hold a tree of children that
 * RecAddChildren flattens into one list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch
{
	public sealed class ListBoxItem
	{
		public int Id { get; set; }
		public string Value { get; set; }
		public string Text { get; set; }

		public ListBoxItem(int id, string text)
		{
			this.Id = id;
			this.Text = text;
		}

		public ListBoxItem(string value, string text)
		{
			this.Value = value;
			this.Text = text;
		}

		/// <summary>
		/// List boxes and combo boxes show an item's ToString, so Text is what the user sees, while
		/// Id or Value is what gets read back.
		/// </summary>
		public override string ToString()
		{
			return this.Text;
		}
	}

	
	
	public sealed class ProjectItem
	{
		public int id { get; set; }
		public int ParentID { get; set; }
		public string name { get; set; }
		public int Level { get; set; }
		public List<ProjectItem> children { get; set; }

		public ProjectItem(string name, int id, int parentid)
		{
			this.name = name;
			this.id = id;
			this.ParentID = parentid;
		}

		public ProjectItem()
		{
		}

		/// <summary>
		/// Adds two spaces per Level, so Level 2 with name "Web" gives "    Web".
		/// </summary>
		public override string ToString()
		{
			StringBuilder Indent = new StringBuilder();
			for (int i = 1; i <= this.Level; i++)
			{
				Indent.Append("  ");
			}
			return Indent + this.name;
		}

		/// <summary>
		/// Walks the tree depth-first and adds each parent before its children, so A with children
		/// B and C, where B has child D, yields A, B, D, C. Each child gets its ParentID from this
		/// node's id. Level is set to 0 on every node, so ToString adds no indent to a flattened
		/// list unless Level is set again later.
		/// </summary>
		public void RecAddChildren(List<ProjectItem> list, int parentid)
		{
			this.ParentID = parentid;
			this.Level = 0;
			list.Add(this);
			// A null or empty children list ends the recursion at this node.
			if (this.children != null)
			{
				if (this.children.Count != 0)
				{
					foreach(ProjectItem p in this.children)
					{
						p.RecAddChildren(list, this.id);
					}
				}
			}
		}

	}

	/// <summary>
	/// Holds a list under a property named data, for list payloads shaped that way.
	/// </summary>
	public class OtData<T>
	{
		public List<T> data { get; set; }
		public OtData()
		{

		}
	}
	public class Projects : OtData<ProjectItem>
	{
		public Projects()
		{
		}
	}

	public sealed class TypeItem
	{
		public int id { get; set; }
		public string item_type { get; set; }
		public string label { get; set; }
		public string Indent { get; set; }
		public string number { get; set; }

		public TypeItem(int itemtypeid, string itemtypename)
		{
			this.id = itemtypeid;
			this.item_type = itemtypename;
			this.Indent = "";
			this.label = itemtypename;
		}

		public TypeItem()
		{
		}

		/// <summary>
		/// With the first constructor, Indent starts empty, so this shows the type name until
		/// Indent or label is changed.
		/// </summary>
		public override string ToString()
		{
			return Indent + label;
		}
	}

	public sealed class OnTimeItem
	{
		public int ItemID { get; set; }
		public int ItemTypeID { get; set; }
		public int PriorityDisplayOrder { get; set; }
		public int StatusDisplayOrder { get; set; }
		public string ItemNumber { get; set; }
		public string ItemTypeName { get; set; }
		public string label { get; set; }
		public string Name { get; set; }
		public string ProjectName { get; set; }
		public string AssignedToName { get; set; }
		public string Priority { get; set; }
		public string Status { get; set; }
		public string WorkflowStepName { get; set; }

		public OnTimeItem(int itemid, int itemtype, int prioritydisplayorder, int statusdisplayorder, string itemnumber, string name, string projectname, string assignedtoname, string priority, string status, string workflowstepname)
		{
			this.ItemID = itemid;
			this.ItemNumber = itemnumber;
			this.ItemTypeID = itemtype;
			this.PriorityDisplayOrder = prioritydisplayorder;
			this.StatusDisplayOrder = statusdisplayorder;
			this.Name = name;
			this.ProjectName = projectname;
			this.AssignedToName = assignedtoname;
			this.Priority = priority;
			this.Status = status;
			this.WorkflowStepName = workflowstepname;
		}

		public OnTimeItem()
		{
		}

	}

	/// <summary>
	/// Same shape as OtData, but for a single TimeUnit instead of a list.
	/// </summary>
	public class SuperTimeUnit
	{
		public TimeUnit data { get; set; }
		public SuperTimeUnit()
		{
		}
	}

	public sealed class TimeUnit
	{
		public int id { get; set; }
		public double conversion_factor { get; set; }
		public string name { get; set; }
		public string abbreviation { get; set; }
		public TimeUnit()
		{
		}

		/// <summary>
		/// The time-unit combo box in FrmSettings shows this name.
		/// </summary>
		public override string ToString()
		{
			return this.name;
		}
	}

	public class TimeUnits : OtData<TimeUnit>
	{
		public TimeUnits()
		{
		}
	}
}
