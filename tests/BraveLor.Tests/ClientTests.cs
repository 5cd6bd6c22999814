/*
 * xUnit tests that call OnTimeHandler and OnTimeTimerMethods against the server at Telrino.Url.
 * xUnit builds a new instance for each test, so each test starts just after the constructor's
 * Telrino.SignIn call. The expected names, ids and counts depend on the data that server holds.
 * Some tests change shared static state, such as the access token or an item's remaining estimate,
 * and later tests see that change.
 */
using System;
using System.Linq;
using System.Net;
using Xunit;

namespace Telrino.OnTime.Stopwatch.Tests
{
    public class ClientTests
    {
        public ClientTests()
        {
            Telrino.SignIn();
        }

        [Fact]
        public void SignInSetsTheUserAndTimeUnitsOnlyWithTheRightPassword()
        {
            Assert.Equal("Jane", OnTimeHandler.user.data.first_name);
            Assert.Equal(new[] { "Minutes", "Hours", "Days" }, OnTimeHandler.units.Select(u => u.name));
            Assert.True(OnTimeHandler.isAccessTokenGood());

            // A refused sign-in returns false and keeps the user who was already signed in.
            Assert.False(OnTimeHandler.signIn(Telrino.Url, "john", "stopwatch"));
            Assert.Equal("Jane", OnTimeHandler.user.data.first_name);
            // A malformed URL gives false instead of throwing.
            Assert.False(OnTimeHandler.signIn("not a url", "jane", "stopwatch"));
        }

        [Fact]
        public void WithoutAValidTokenTheServerAnswersNothing()
        {
            // Replacing the static token makes every request fail in the same way as an expired
            // session.
            OnTimeHandler.user.access_token = "expired";

            Assert.Null(OnTimeHandler.getSettingsData());
            Assert.False(OnTimeHandler.isAccessTokenGood());
            Assert.Empty(OnTimeTimerMethods.GetItemTypes());
        }

        [Fact]
        public void SearchNarrowsByProjectTextAndSavedFilter()
        {
            var inBeta = OnTimeTimerMethods.GetOnTimeItems(OnTimeHandler.getAllItemsData(2, "", false, 0, 0));
            // Each result reads as the type's plural label plus its number, so defects show as
            // "Bugs".
            Assert.Equal(new[] { "Bugs 1", "Bugs 2", "Incidents INC-2" }, inBeta.Select(i => i.ItemTypeName + " " + i.ItemNumber));

            var crashes = OnTimeHandler.getAllItemsData(0, "crash", false, 0, 0);
            Assert.Equal(new[] { 1, 3 }, crashes.Select(i => i.id));

            var openBugs = OnTimeHandler.getAllItemsData(0, "", true, 1, (int)item_type.defects);
            Assert.Equal(new[] { 1, 3 }, openBugs.Select(i => i.id));
            // Adding a second narrowing value to the same saved filter leaves one item out of the
            // two.
            var openBugsInGamma = OnTimeHandler.getAllItemsData(3, "", true, 1, (int)item_type.defects);
            Assert.Equal(3, openBugsInGamma.Single().id);
            var allIncidents = OnTimeHandler.getAllItemsData(0, "", true, 0, (int)item_type.incidents);
            Assert.Equal(3, allIncidents.Count);
        }

        [Fact]
        public void ItemTypesAndFiltersComeFromTheServer()
        {
            var types = OnTimeTimerMethods.GetItemTypes();
            Assert.Equal(new[] { "1 defects Bugs", "2 features Features", "3 tasks Tasks", "4 incidents Incidents" },
                types.Select(t => t.id + " " + t.item_type + " " + t.label));
            // The lookup matches the plural label, so the type's own name, even capitalised, gives
            // null.
            Assert.Equal("defects", OnTimeHandler.getCorrectItemType("Bugs").item_type);
            Assert.Null(OnTimeHandler.getCorrectItemType("Defects"));

            var filters = OnTimeTimerMethods.GetFilters(OnTimeHandler.getFiltersData("incidents"));
            Assert.Equal("2 Mine", filters.Select(f => f.id + " " + f.item_type).Single());
            // A type with no saved filters gives empty data, not null.
            Assert.Empty(OnTimeHandler.getFiltersData("tasks").data);
        }

        [Fact]
        public void QuickAddFindsItemsByIdAndIncidentsByNumber()
        {
            // %3D is the URL-encoded '=', so the query asks for items whose id equals 3.
            var bug = OnTimeHandler.getItemsData(item_type.defects, new[] { "filters=id%3D3" }).Single();
            Assert.Equal("Crash on exit", bug.name);
            Assert.Empty(OnTimeHandler.getItemsData(item_type.defects, new[] { "filters=id%3D9" }));

            // The number search ignores case, so "inc-1" finds INC-1.
            var incident = OnTimeHandler.getItemsData(item_type.incidents, new[] { "sort_fields=id&search_field=number&search_string=inc-1" }).Single();
            Assert.Equal(1, incident.id);
            // Two incidents share the number INC-2, and both come back in id order.
            var shared = OnTimeHandler.getItemsData(item_type.incidents, new[] { "sort_fields=id&search_field=number&search_string=INC-2" });
            Assert.Equal(new[] { 2, 3 }, shared.Select(i => i.id));
        }

        [Fact]
        public void AnItemByIdShowsThePostedRemainingEstimate()
        {
            // An id with no item gives null rather than throwing.
            Assert.Null(OnTimeHandler.getItemDataById(item_type.features, "7"));

            // The posted estimate stays on the server item for later tests in the same run.
            using (var response = OnTimeHandler.AddWorklog(1, (int)item_type.features, 1, 2, 2, DateTime.UtcNow, "Export", 0.5, 3))
            {
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            }

            var feature = OnTimeHandler.getItemDataById(item_type.features, "1");
            Assert.Equal(0.5f, feature.remaining_duration.duration);
            // getTimeMinutes turns the stored 0.5 into 240 minutes, so the unit of the posted
            // remaining time counts 480 minutes (0.5 × 480 = 240).
            Assert.Equal(240, OnTimeHandler.getTimeMinutes(feature.remaining_duration));
        }

        [Fact]
        public void ARefusedWorkLogStillAnswersWithTheServersResponse()
        {
            // The response is returned with its status even when the server refuses the work log,
            // so callers must check StatusCode and dispose of it.
            using (var response = OnTimeHandler.AddWorklog(9, (int)item_type.tasks, 0, 1, 1, DateTime.UtcNow, "", 0, 1))
            {
                Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            }
        }
    }
}
