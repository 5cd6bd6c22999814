namespace Telrino.OnTime.Stopwatch {
    /// <summary>
    /// Each field has an ascending and a descending member, and NONE is last.
    /// </summary>
    public enum SortType { idASCENDING, idDESCENDING, typeASCENDING, typeDESCENDING, nameASCENDING, nameDESCENDING, projectASCENDING, projectDESCENDING, priorityASCENDING, priorityDESCENDING, statusASCENDING, statusDESCENDING, workflowASCENDING, workflowDESCENDING, assignedASCENDING, assignedDESCENDING, NONE };
    /// <summary>
    /// Numbering starts at 1, so features is 2, tasks 3 and incidents 4, and the default value 0
    /// matches no member.
    /// </summary>
    public enum item_type { defects = 1, features, tasks, incidents };
    public enum work_log_types { Billable, NonBillable };
    public enum RoundingType { None, Nearest, Up, Down };
}
