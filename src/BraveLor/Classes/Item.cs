/*
 * Shapes one work item as the server's JSON returns it. Priority, status and workflow step are
 * picklist values that carry a name and a sort order.
 */
namespace Telrino.OnTime.Stopwatch
{
    public class Item
    {
        public int id { get; set; }
        public string item_type { get; set; }
        public string number { get; set; }
        public string name { get; set; }
        public PicklistItem priority { get; set; }
        public PicklistItem status { get; set; }
        public ProjectItem project { get; set; }
        public AssignedTo assigned_to { get; set; }
        public PicklistItem workflow_step { get; set; }
        /// <summary>
        /// getTimeMinutes multiplies this duration by its unit's conversion factor.
        /// </summary>
        public Duration remaining_duration { get; set; }
    }

    public class PicklistItem
    {
        public string name { get; set; }
        public int order { get; set; }
    }
}
