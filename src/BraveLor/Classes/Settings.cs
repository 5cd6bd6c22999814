namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// The Telrino server's settings.
    /// </summary>
    public class Settings
    {
        public SettingsData data { get; set; }
    }

    public class SettingsData
    {
        public ItemTypes item_types { get; set; }
    }

    /// <summary>
    /// Each item type the server uses; null for a type it does not use.
    /// </summary>
    public class ItemTypes
    {
        public ItemTypeSettings defects { get; set; }
        public ItemTypeSettings features { get; set; }
        public ItemTypeSettings tasks { get; set; }
        public ItemTypeSettings incidents { get; set; }
    }

    public class ItemTypeSettings
    {
        public ItemTypeLabels labels { get; set; }
    }

    public class ItemTypeLabels
    {
        public string singular { get; set; }
        public string plural { get; set; }
    }
}
