/*
 * Asks OnTimeHandler for server data and reshapes it into the lists of TimeUnit, TypeItem,
 * OnTimeItem and ListBoxItem that the forms show. Each method that fetches gives an empty list
 * when OnTimeHandler returns null, so callers need no null check. GetFilters and MinutesFirst only
 * reshape data the caller already holds. GetOnTimeItems calls GetItemTypes, so each call reads the
 * settings again to label every item with its type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// Turns the Telrino server's answers into what the forms list.
    /// </summary>
    public static class OnTimeTimerMethods
    {
        /// <summary>
        /// The duration in the given unit, rounded as the signed-in user asks.
        /// </summary>
        public static string RoundTotalTime(TimeSpan timeSpan, TimeUnit timeUnit)
        {
            // With no tracked user, no rounding rule applies and the raw value is shown to three
            // decimals, formatted with the current culture's decimal separator: 90 minutes in a
            // unit whose conversion_factor is 60 gives 90 / 60 = "1.500".
            if (StopWatchSave.Instance.activeUserReference == null)
            {
                return (timeSpan.TotalMinutes / timeUnit.conversion_factor).ToString("0.000");
            }
            return FrmSubmit.Round(timeSpan, timeUnit);
        }

        /// <summary>
        /// The server's time units, minutes first.
        /// </summary>
        public static List<TimeUnit> GetTimeUnits()
        {
            var timeUnits = OnTimeHandler.Get<TimeUnits>("time_units");
            // A null answer, such as when the token is no longer accepted, gives an empty list
            // rather than null.
            return timeUnits != null ? MinutesFirst(timeUnits.data) : new List<TimeUnit>();
        }

        /// <summary>
        /// Sorts ascending by conversion_factor, so minutes come first only when they have the
        /// smallest factor. For example, factors 480, 1 and 60 come out as 1, 60, 480, and units
        /// with equal factors keep their server order.
        /// </summary>
        public static List<TimeUnit> MinutesFirst(List<TimeUnit> timeUnits)
        {
            return timeUnits.OrderBy(unit => unit.conversion_factor).ToList();
        }

        /// <summary>
        /// The item types the server uses: id the item_type value, item_type its name, label its plural label.
        /// </summary>
        public static List<TypeItem> GetItemTypes()
        {
            var types = new List<TypeItem>();
            var settings = OnTimeHandler.getSettingsData();
            // With no settings the list is empty, which leaves GetOnTimeItems unable to match any
            // item's type.
            if (settings == null)
            {
                return types;
            }
            var itemTypes = settings.data.item_types;
            // The order is fixed as defects, features, tasks, incidents, and each id is the
            // item_type enum's integer value.
            AddItemType(types, item_type.defects, itemTypes.defects);
            AddItemType(types, item_type.features, itemTypes.features);
            AddItemType(types, item_type.tasks, itemTypes.tasks);
            AddItemType(types, item_type.incidents, itemTypes.incidents);
            return types;
        }

        private static void AddItemType(List<TypeItem> types, item_type type, ItemTypeSettings typeSettings)
        {
            // A type the server leaves null is skipped, so the list can hold fewer than four
            // entries.
            if (typeSettings != null)
            {
                // item_type holds the enum member's name, which must equal each Item's item_type
                // string for the lookup in GetOnTimeItems to find it.
                types.Add(new TypeItem { id = (int)type, item_type = type.ToString(), label = typeSettings.labels.plural });
            }
        }

        public static List<TypeItem> GetFilters(Filters filters)
        {
            // The filter's name is stored in item_type and label stays null.
            return filters.data.Select(filter => new TypeItem { id = filter.id, item_type = filter.name }).ToList();
        }

        /// <summary>
        /// The search list's items, named by their type's plural label, with no null texts.
        /// </summary>
        public static List<OnTimeItem> GetOnTimeItems(List<Item> items)
        {
            // The types are fetched once per call, not once per item.
            var types = GetItemTypes();
            var onTimeItems = new List<OnTimeItem>();
            foreach (var item in items)
            {
                // First throws InvalidOperationException when an item's type is not in the list,
                // for example when the settings could not be read.
                var type = types.First(t => t.item_type == item.item_type);
                // A missing priority or status sorts as order 0, and every missing text becomes an
                // empty string.
                var onTimeItem = new OnTimeItem(item.id, type.id,
                    item.priority != null ? item.priority.order : 0,
                    item.status != null ? item.status.order : 0,
                    item.number ?? "",
                    item.name ?? "",
                    item.project != null ? item.project.name ?? "" : "",
                    item.assigned_to != null ? item.assigned_to.name ?? "" : "",
                    item.priority != null ? item.priority.name ?? "" : "",
                    item.status != null ? item.status.name ?? "" : "",
                    item.workflow_step != null ? item.workflow_step.name ?? "" : "");
                // The plural label, such as "Bugs" for defects, is what the search list shows as
                // the type.
                onTimeItem.ItemTypeName = type.label;
                onTimeItems.Add(onTimeItem);
            }
            return onTimeItems;
        }

        public static List<ListBoxItem> GetWorklogTypes()
        {
            var worklogTypes = OnTimeHandler.Get<JObject>("work_log_types");
            if (worklogTypes == null)
            {
                return new List<ListBoxItem>();
            }
            // Each entry must carry an integer id and a name, or the casts throw.
            return worklogTypes["data"].Select(type => new ListBoxItem((int)type["id"], (string)type["name"])).ToList();
        }
    }
}
