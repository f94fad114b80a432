using System.Net.Http.Json;
using System.Text.Json;
using CYVITIX.CallLogContext.Contract.Models;

namespace CallLogContext.Tests;

/// <summary>
/// Each HTTP job through the example gateway, with the call-log service stand-in behind it over
/// gRPC. Each test signs in to a tenant of its own.
/// </summary>
public class HttpJobTests(GatewayFixture fixture) : IClassFixture<GatewayFixture>
{
    /// <summary>
    /// Creates a call over gRPC rather than through the gateway and returns its id. The default
    /// phone "5550100" is what UpdateByRemoteIdTakesTheRemoteIdFromTheRoute expects the untouched
    /// call to keep.
    /// </summary>
    private async Task<string> SeedAsync(string tenantCode, string? remoteId = null, string? status = null, string phone = "5550100")
    {
        var created = await fixture.Service.Client.CreateCallLogAsync(new CreateCallLogRequest
        {
            TenantCode = tenantCode, RemoteId = remoteId, InitialStatus = status, CustomerPhone = phone
        });
        return created!.CallLogId;
    }

    /// <summary>
    /// Reads a call through the gateway's calldetails route and returns its callRecord element,
    /// failing the test unless the answer is 200 from GetCallDetailsAsync.
    /// </summary>
    private async Task<JsonElement> CallRecordAsync(HttpClient http, string callId) =>
        (await GatewayFixture.ResponseAsync(await http.GetAsync($"calldetails?callId={callId}"), "GetCallDetailsAsync")).GetProperty("callRecord");

    [Fact]
    public async Task WelcomeMessageGreetsTheName()
    {
        // The client's base address ends in /api/CallLogContext/, so "?name=Ada" reaches the
        // controller's root route.
        var response = await GatewayFixture.ResponseAsync(await fixture.Http("welcome").GetAsync("?name=Ada"), "GetWelcomeMessageAsync");

        Assert.Contains("Ada", response.GetProperty("message").GetString());
    }

    [Theory]
    [InlineData("sync-call-records", "Sync v1")]
    [InlineData("sync-call-records?api-version=2.0", "Sync v2")]
    public async Task TheApiVersionPicksTheSyncOperation(string path, string message)
    {
        // "Sync v1" gives tenant "Sync-v1" and "Sync v2" gives "Sync-v2", so each case counts only
        // the one call it seeds and totalCount is 1.
        var tenantCode = message.Replace(' ', '-');
        await SeedAsync(tenantCode);
        var range = new { startTime = DateTime.UtcNow.AddHours(-1), endTime = DateTime.UtcNow.AddHours(1) };

        // Without api-version the v1 operation answers, and with api-version=2.0 the v2 one. Both
        // report SyncCallRecordsAsync as the action and differ only in the message prefix.
        var response = await GatewayFixture.ResponseAsync(await fixture.Http(tenantCode).PostAsJsonAsync(path, range), "SyncCallRecordsAsync");

        Assert.StartsWith(message, response.GetProperty("message").GetString());
        Assert.Equal(1, response.GetProperty("totalCount").GetInt32());
    }

    [Fact]
    public async Task SyncRejectsAnInvertedRangeAndAllTenantsWithoutAStream()
    {
        var http = fixture.Http("sync-errors");
        // endTime is an hour before startTime, which must be refused with 400.
        var inverted = await http.PostAsJsonAsync("sync-call-records", new { startTime = DateTime.UtcNow, endTime = DateTime.UtcNow.AddHours(-1) });
        // Tenant "ALL" without a StreamName must be refused with 400, and the body must name
        // StreamName.
        var allTenants = await http.PostAsJsonAsync("sync-call-records", new { startTime = DateTime.UtcNow.AddHours(-1), endTime = DateTime.UtcNow, tenantCode = "ALL" });

        Assert.Equal(400, (int)inverted.StatusCode);
        Assert.Equal(400, (int)allTenants.StatusCode);
        Assert.Contains("StreamName", await allTenants.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task AssignAccountLinksTheSessionsCall()
    {
        var http = fixture.Http("assign");
        // The seeded remote id is what the request's fiveNineSessionId has to match for the call
        // to be found.
        var callId = await SeedAsync("assign", remoteId: "session-1");

        var response = await GatewayFixture.ResponseAsync(await http.PostAsJsonAsync("assign-account", new
        {
            fiveNineSessionId = "session-1", customerAccountId = "account-1", customerContactId = "contact-1", customerName = "Ada"
        }), "AssignAccountAsync");

        Assert.True(response.GetProperty("success").GetBoolean());
        // The link is read back through calldetails: the contact id and account id become the
        // record's contactDetails.
        var contact = (await CallRecordAsync(http, callId)).GetProperty("contactDetails");
        Assert.Equal("contact-1", contact.GetProperty("id").GetString());
        Assert.Equal("account-1", contact.GetProperty("accountId").GetString());
    }

    [Fact]
    public async Task CallListFiltersAndPages()
    {
        // Two calls share 5550001 and one has 5550002, so the phone filter keeps two.
        await SeedAsync("list", phone: "5550001");
        await SeedAsync("list", phone: "5550001");
        await SeedAsync("list", phone: "5550002");

        var response = await GatewayFixture.ResponseAsync(
            await fixture.Http("list").GetAsync("call-list?ContactPhoneNumber=5550001&Offset=1&Limit=5"), "GetCallListAsync");

        // Offset=1 skips one of the two matches, leaving a single record on the page.
        var record = Assert.Single(response.GetProperty("callRecords").EnumerateArray());
        Assert.Equal("5550001", record.GetProperty("contactPhone").GetString());
        // The pagination count is the filtered total of 2, not the page's one record.
        Assert.Equal(2, response.GetProperty("pagination").GetProperty("count").GetInt32());
    }

    [Fact]
    public async Task CallLegSessionsReportTransfersAndStatusByName()
    {
        var callId = await SeedAsync("legs");
        // Set over gRPC: raw status "noanswer" and one warm transfer to agent-9.
        await fixture.Service.Client.UpdateCallLogAsync(new UpdateCallLogRequest
        {
            CallId = callId, TenantCode = "legs", Status = "noanswer", TransferType = "warm", TransferredToUserId = "agent-9"
        });

        var response = await GatewayFixture.ResponseAsync(await fixture.Http("legs").GetAsync("call-leg-sessions"), "GetCallLegSessionsAsync");

        var session = Assert.Single(response.GetProperty("sessions").EnumerateArray());
        // The raw status "noanswer" is reported by name as "NoAnswer".
        Assert.Equal("NoAnswer", session.GetProperty("status").GetString());
        Assert.Equal(1, session.GetProperty("transferCount").GetInt32());
        // agent-9, the user the call was last transferred to, is expected as the final agent
        // instead of the call's own user.
        Assert.Equal("agent-9", session.GetProperty("finalAgent").GetProperty("userId").GetString());
    }

    [Fact]
    public async Task StatusCountsCountNormalisedStatuses()
    {
        // Seeds five calls with raw statuses that the counts must group by canonical status.
        foreach (var status in new[] { "completed", "ended", "dialing", "noanswer", "busy" })
        {
            await SeedAsync("counts", status: status);
        }

        var response = await GatewayFixture.ResponseAsync(
            await fixture.Http("counts").GetAsync("call-list/status-counts?TenantCode=counts"), "GetCallStatusCountsAsync");

        var counts = response.GetProperty("counts");
        // "completed" and "ended" both count as completed (2), "dialing" as ringing (1) and
        // "noanswer" as noAnswer (1). The total is 5 and missed is expected to be 2.
        Assert.Equal(2, counts.GetProperty("completed").GetInt32());
        Assert.Equal(1, counts.GetProperty("ringing").GetInt32());
        Assert.Equal(1, counts.GetProperty("noAnswer").GetInt32());
        Assert.Equal(5, response.GetProperty("total").GetInt32());
        Assert.Equal(2, response.GetProperty("missed").GetInt32());
    }

    [Fact]
    public async Task ADeletedCallIsNotFound()
    {
        var http = fixture.Http("delete");
        var callId = await SeedAsync("delete");

        // DELETE goes to the base address followed by the call id.
        var response = await GatewayFixture.ResponseAsync(await http.DeleteAsync(callId), "DeleteCallRecordAsync");

        Assert.True(response.GetProperty("isDeleted").GetBoolean());
        // After deletion the call counts as not found, both for details and for a second delete.
        Assert.Equal(404, (int)(await http.GetAsync($"calldetails?callId={callId}")).StatusCode);
        Assert.Equal(404, (int)(await http.DeleteAsync(callId)).StatusCode);
    }

    [Fact]
    public async Task CallDetailsAreFoundByIdAndByRemoteId()
    {
        var http = fixture.Http("details");
        var callId = await SeedAsync("details", remoteId: "remote-details");

        var byId = await CallRecordAsync(http, callId);
        var byRemoteId = (await GatewayFixture.ResponseAsync(
            await http.GetAsync("calldetails/by-remote-id?callRemoteId=remote-details"), "GetCallDetailsByRemoteIdAsync")).GetProperty("callRecord");

        Assert.Equal("remote-details", byId.GetProperty("remoteId").GetString());
        // The lookup by id and the lookup by remote id must reach the same call.
        Assert.Equal(callId, byRemoteId.GetProperty("id").GetString());
    }

    [Fact]
    public async Task UpdateTakesTheCallIdFromTheRoute()
    {
        var http = fixture.Http("update");
        var callId = await SeedAsync("update");
        var other = await SeedAsync("update");

        // The body names the other call, but the id in the route decides which call is updated.
        var response = await GatewayFixture.ResponseAsync(
            await http.PutAsJsonAsync($"calldetails/{callId}", new { callId = other, status = "completed" }), "UpdateCallLogAsync");

        Assert.Equal(callId, response.GetProperty("updatedCallId").GetString());
        Assert.Equal("completed", (await CallRecordAsync(http, callId)).GetProperty("status").GetString());
        // The other call keeps the "initiating" status it was seeded with, showing the body's
        // callId was ignored.
        Assert.Equal("initiating", (await CallRecordAsync(http, other)).GetProperty("status").GetString());
    }

    [Fact]
    public async Task UpdateByRemoteIdTakesTheRemoteIdFromTheRoute()
    {
        var http = fixture.Http("update-remote");
        var callId = await SeedAsync("update-remote", remoteId: "remote-a");
        var other = await SeedAsync("update-remote", remoteId: "remote-b");

        // As with calldetails, the remote id in the route ("remote-a") wins over the one in the
        // body ("remote-b").
        var response = await GatewayFixture.ResponseAsync(
            await http.PutAsJsonAsync("calldetailsbyremoteid/remote-a", new { callRemoteId = "remote-b", customerPhone = "5559999" }), "UpdateCallLogByRemoteIdAsync");

        Assert.Equal(callId, response.GetProperty("updatedCallId").GetString());
        Assert.Equal("5559999", (await CallRecordAsync(http, callId)).GetProperty("customerPhone").GetString());
        // The call under "remote-b" keeps SeedAsync's default phone.
        Assert.Equal("5550100", (await CallRecordAsync(http, other)).GetProperty("customerPhone").GetString());
    }

    [Fact]
    public async Task ActiveCallListHoldsOnlyCallsInProgress()
    {
        // "dialing" counts as in progress and "hangup" does not, so only the first call may be
        // listed.
        var ringing = await SeedAsync("active", status: "dialing");
        await SeedAsync("active", status: "hangup");

        var response = await GatewayFixture.ResponseAsync(await fixture.Http("active").GetAsync("active-call-list?Page=1&PageSize=5"), "GetActiveCallListAsync");

        var call = Assert.Single(response.GetProperty("calls").EnumerateArray());
        Assert.Equal(ringing, call.GetProperty("callId").GetString());
    }

    [Fact]
    public async Task AgentMessageIsPostedToAKnownCallOnly()
    {
        var http = fixture.Http("message");
        var callId = await SeedAsync("message");

        var response = await GatewayFixture.ResponseAsync(await http.PostAsJsonAsync("agent-message", new { callId, message = "Need help?" }), "PostAgentMessageAsync");

        // A message posted to a known call is answered with status true and a non-empty messageId.
        Assert.True(response.GetProperty("status").GetBoolean());
        Assert.False(string.IsNullOrEmpty(response.GetProperty("messageId").GetString()));
        // An unknown call id gives 404 rather than a stored message.
        Assert.Equal(404, (int)(await http.PostAsJsonAsync("agent-message", new { callId = "unknown", message = "Hi" })).StatusCode);
    }

    [Fact]
    public async Task RecordedActivitiesAreListed()
    {
        var http = fixture.Http("activity");
        var callId = await SeedAsync("activity");

        var recorded = await GatewayFixture.ResponseAsync(
            await http.PostAsJsonAsync("record-activity", new { callId, activityType = "hold", agentId = "agent-1" }), "RecordCallActivityAsync");
        var listed = await GatewayFixture.ResponseAsync(await http.GetAsync($"activities?callId={callId}"), "GetCallActivitiesAsync");

        Assert.True(recorded.GetProperty("success").GetBoolean());
        var activity = Assert.Single(listed.GetProperty("activities").EnumerateArray());
        Assert.Equal("hold", activity.GetProperty("activityType").GetString());
        Assert.Equal("agent-1", activity.GetProperty("metadata").GetProperty("AgentId").GetString());
    }

    [Fact]
    public async Task ARequestThatIsNotSignedInIsUnauthorized()
    {
        // A request without an Authorization header is refused with 401.
        Assert.Equal(401, (int)(await fixture.Http(null).GetAsync("?name=Ada")).StatusCode);
    }

    [Fact]
    public async Task NoDiscoveredServiceAnswersServiceNotAvailable()
    {
        // An empty address leaves the service unset. This separate gateway is disposed by the
        // await using when the test ends, while the shared one keeps running.
        var (gateway, address) = await GatewayFixture.StartGatewayAsync(string.Empty);
        await using var _ = gateway;

        var message = await fixture.Http("unavailable", address).GetAsync("?name=Ada");

        // The gateway answers 503 when discovery finds no service, and the body names
        // ICallLogContextService.
        Assert.Equal(503, (int)message.StatusCode);
        Assert.Contains("ICallLogContextService", await message.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task CallDetailsWithoutACallIdIsABadRequest()
    {
        // A calldetails request without the callId query is refused with 400.
        Assert.Equal(400, (int)(await fixture.Http("bad").GetAsync("calldetails")).StatusCode);
    }
}
