/*
 * Talks JSON over HTTP to the Telrino server's api paths, and keeps the signed-in user and the
 * server's time units as shared static state. signIn fetches a token and then the time units, and
 * stores both only when both calls succeed. Later calls through the short Request overload reuse
 * that user's token and the saved active URL. Send builds each request, Request reads the answer
 * as text, and Get turns any WebException into null so callers can test for it. getItemDataById
 * and AddWorklog instead inspect the failed response: a missing item gives null, and a refused
 * work log gives the error response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// Web calls to the Telrino server, and who is signed in to it.
    /// </summary>
    public static class OnTimeHandler
    {
        /// <summary>
        /// Set by a successful signIn; AddWorklog reads user.data, and the short Request overload
        /// sends this user's token, so both need a sign-in first.
        /// </summary>
        public static UserInformation user { get; set; }
        /// <summary>
        /// Starts as an empty list so readers see no null before sign-in; signIn replaces it with
        /// the result of OnTimeTimerMethods.MinutesFirst.
        /// </summary>
        public static List<TimeUnit> units { get; set; } = new List<TimeUnit>();

        /// <summary>
        /// Signs in to the server at url; false, with nothing set, when it refuses or does not answer.
        /// </summary>
        public static bool signIn(string url, string userName, string password)
        {
            try
            {
                // The token call passes no user, so it carries no Authorization header; its body
                // serializes the anonymous object as username and password.
                var signedIn = JsonConvert.DeserializeObject<UserInformation>(
                    Request(url, null, "POST", "token", new { username = userName, password = password }));
                // Uses the fresh token and the given url directly, because user and the saved
                // active URL are not updated yet.
                var timeUnits = JsonConvert.DeserializeObject<TimeUnits>(Request(url, signedIn, "GET", "time_units", null));
                // Both statics change only after both requests succeed, so a failed sign-in leaves
                // the previous session in place.
                user = signedIn;
                units = OnTimeTimerMethods.MinutesFirst(timeUnits.data);
                return true;
            }
            catch (Exception e) when (e is WebException || e is UriFormatException || e is NotSupportedException)
            {
                return false;
            }
        }

        public static bool isAccessTokenGood()
        {
            // The token counts as good when the settings call succeeds; Get returns null for any
            // WebException, including an unauthorized answer.
            return getSettingsData() != null;
        }

        public static void showAPIErrorMessage()
        {
            MessageBox.Show("Your instance of Telrino was not able to be reached. Try logging in again.", "BraveLor");
        }

        public static Settings getSettingsData()
        {
            return Get<Settings>("settings");
        }

        /// <summary>
        /// The item type whose plural label is given, or null when the server has none.
        /// </summary>
        public static TypeItem getCorrectItemType(string label)
        {
            // The label comparison is exact and case-sensitive, and the first match wins.
            return OnTimeTimerMethods.GetItemTypes().FirstOrDefault(type => type.label == label);
        }

        public static List<Item> getItemsData(item_type type, string[] query)
        {
            // The enum value's name forms the path segment; an empty query still leaves a trailing
            // question mark.
            var items = Get<OtData<Item>>(type + "?" + String.Join("&", query));
            // A failed request gives an empty list rather than null, unlike getAllItemsData.
            return items != null ? items.data : new List<Item>();
        }

        /// <summary>
        /// The item, or null when the server has none with that id.
        /// </summary>
        public static Item getItemDataById(item_type type, string id)
        {
            try
            {
                // Reads only the data property of the answer and, unlike Get, lets a WebException
                // reach the catch below.
                return JObject.Parse(Request("GET", type + "/" + id))["data"].ToObject<Item>();
            }
            catch (WebException e)
            {
                var response = e.Response as HttpWebResponse;
                // Only a 404 means there is no such item; any other status, or no response at all,
                // is rethrown unchanged.
                if (response != null && response.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                throw;
            }
        }

        public static Projects getProjectsData()
        {
            return Get<Projects>("projects");
        }

        public static Filters getFiltersData(string itemType)
        {
            return Get<Filters>("filters?type=" + itemType);
        }

        /// <summary>
        /// The items of every type, or of filterItemType only when shouldFilter is set (narrowed to
        /// the saved filter filterId unless it is 0), in the project (0 for all) whose names hold searchString.
        /// Null when the server fails.
        /// </summary>
        public static List<Item> getAllItemsData(int projectId, string searchString, bool shouldFilter, int filterId, int filterItemType)
        {
            // Each condition adds one query pair; with project 0, an empty search and no filter,
            // the query is empty and each type is fetched unnarrowed.
            var query = new List<string>();
            if (projectId != 0)
            {
                query.Add("project_id=" + projectId);
            }
            if (!String.IsNullOrEmpty(searchString))
            {
                // Escaping keeps spaces and ampersands in the search text intact, e.g. a&b becomes
                // search_string=a%26b.
                query.Add("search_field=name&search_string=" + Uri.EscapeDataString(searchString));
            }
            // The filter id applies only while shouldFilter is set, so a leftover filterId is
            // ignored when every type is listed.
            if (shouldFilter && filterId != 0)
            {
                query.Add("filter_id=" + filterId);
            }

            // Filtering asks only for the type whose numeric value is filterItemType; otherwise
            // every item_type value is queried with the same query.
            var types = shouldFilter
                ? new[] { (item_type)filterItemType }
                : (item_type[])Enum.GetValues(typeof(item_type));
            var allItems = new List<Item>();
            foreach (var type in types)
            {
                var items = Get<OtData<Item>>(type + "?" + String.Join("&", query));
                // One failed type discards the items already gathered, so callers can tell a
                // failure from an empty result.
                if (items == null)
                {
                    return null;
                }
                allItems.AddRange(items.data);
            }
            return allItems;
        }

        public static TimeUnit getTimeUnitsData(int id)
        {
            // Unlike Get, a failed request here throws a WebException to the caller.
            return JsonConvert.DeserializeObject<SuperTimeUnit>(Request("GET", "time_units/" + id)).data;
        }

        public static double getTimeMinutes(Duration duration)
        {
            // For example, duration 1.5 with conversion_factor 60 gives 90.
            return duration.duration * duration.time_unit.conversion_factor;
        }

        /// <summary>
        /// Posts a work log; the server's answer, also when it refuses the work log.
        /// </summary>
        public static HttpWebResponse AddWorklog(int itemId, int itemTypeId, int worklogTypeId, double timeSpent, int timeUnitId,
            DateTime dateTime, string description, double remaining, int remainingUnitId)
        {
            // Both amounts are narrowed to float for the JSON body; the item is named by its id
            // and by the name of the item_type value itemTypeId.
            var workLog = new PostWorkLog
            {
                user = user.data,
                work_done = new WorkDone { duration = (float)timeSpent, time_unit = new TimeUnit { id = timeUnitId } },
                item = new TypeItem(itemId, ((item_type)itemTypeId).ToString()),
                work_log_type = new WorklogType { id = worklogTypeId },
                description = description,
                date_time = dateTime,
                remaining_time = new RemainingTime { duration = (float)remaining, time_unit = new TimeUnit { id = remainingUnitId } }
            };
            try
            {
                // A success response is returned open, so the caller owns it and must dispose it.
                return Send(StopWatchSave.Instance.activeUrl, user, "POST", "work_logs", workLog);
            }
            catch (WebException e)
            {
                // With no response, as when the server cannot be reached, there is nothing to
                // return, so the exception is rethrown; an error status reaches the caller like a
                // success.
                if (e.Response == null)
                {
                    throw;
                }
                return (HttpWebResponse)e.Response;
            }
        }

        /// <summary>
        /// Shared helper for GET calls: any WebException becomes null, whether an error status or
        /// no connection; other exceptions still throw.
        /// </summary>
        internal static T Get<T>(string path) where T : class
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(Request("GET", path));
            }
            catch (WebException)
            {
                return null;
            }
        }

        private static string Request(string method, string path)
        {
            // Uses the saved active URL and the signed-in user, so it serves calls made after
            // signIn.
            return Request(StopWatchSave.Instance.activeUrl, user, method, path, null);
        }

        private static string Request(string url, UserInformation signedIn, string method, string path, object body)
        {
            // Disposing the response after reading releases the connection; the whole body comes
            // back as one string.
            using (var response = Send(url, signedIn, method, path, body))
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        private static HttpWebResponse Send(string url, UserInformation signedIn, string method, string path, object body)
        {
            // Trimming trailing slashes keeps a url that ends in a slash from producing a doubled
            // slash before api.
            var request = WebRequest.CreateHttp(url.TrimEnd('/') + "/api/" + path);
            request.Method = method;
            request.Accept = "application/json";
            if (signedIn != null)
            {
                // The header is token_type, a space, then access_token, e.g. Bearer followed by
                // the token.
                request.Headers[HttpRequestHeader.Authorization] = signedIn.token_type + " " + signedIn.access_token;
            }
            if (body != null)
            {
                request.ContentType = "application/json";
                // The body must be written before GetResponse sends the request; closing the
                // writer closes the request stream.
                using (var writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(JsonConvert.SerializeObject(body));
                }
            }
            // GetResponse throws WebException for error statuses as well as for network failures,
            // which is why the callers above catch it.
            return (HttpWebResponse)request.GetResponse();
        }
    }
}
