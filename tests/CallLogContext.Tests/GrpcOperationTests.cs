using CYVITIX.CallLogContext.Contract.Models;

namespace CallLogContext.Tests;

/// <summary>
/// The operations that no controller exposes, called through the gRPC client as other services
/// call them.
/// </summary>
public class GrpcOperationTests(CallLogServiceFixture fixture) : IClassFixture<CallLogServiceFixture>
{
    [Fact]
    public async Task CreateCallLogStoresACallAndAnswersAnExistingRemoteIdWithAlreadyExists()
    {
        // The same request is sent twice, so the second call meets the RemoteId already stored for
        // this tenant.
        var request = new CreateCallLogRequest { RemoteId = "remote-1", CustomerPhone = "+15550001", PartyId = "party-1", TenantCode = "create" };

        var created = await fixture.Client.CreateCallLogAsync(request);
        var again = await fixture.Client.CreateCallLogAsync(request);

        // The second call must be recognised by its RemoteId and answer the first call's id with
        // AlreadyExists set, instead of storing a second call.
        Assert.False(created!.AlreadyExists);
        // A call created without InitialStatus is expected to start as "initiating".
        Assert.Equal("initiating", created.Status);
        Assert.Equal("party-1", created.Party!.Id);
        Assert.True(again!.AlreadyExists);
        Assert.Equal(created.CallLogId, again.CallLogId);
    }

    [Fact]
    public async Task CreateRocketScribeCallLogStoresTheCallerAndContact()
    {
        // The caller's headers, not the request, supply the user and tenant, and the user is
        // expected back as the record's UserId.
        var caller = CallLogServiceFixture.Caller("agent-1", "scribe");
        var created = await fixture.Client.CreateRocketScribeCallLogAsync(
            new CreateRocketScribeCallLogRequest { CustomerPhone = "+15550002", ContactName = "Ada", RemoteId = "scribe-1" }, caller);

        // The details are read with the same caller, so the lookup runs under the tenant the call
        // was created in.
        var details = await fixture.Client.GetCallDetailsAsync(new GetCallDetailsRequest { CallId = created!.CallLogId }, caller);

        Assert.Equal("+15550002", details!.CallRecord!.CustomerPhone);
        Assert.Equal("Ada", details.CallRecord.ContactDetails!.DisplayName);
        Assert.Equal("agent-1", details.CallRecord.UserId);
    }

    [Fact]
    public async Task CreateRecordedCallTakesTheCustomerFromTheDirection()
    {
        var caller = CallLogServiceFixture.Caller("agent-2", "recorded");
        var created = await fixture.Client.CreateRecordedCallAsync(new CreateRecordedCallRequest
        {
            From = "+15550003", To = "+15559999", CallDirection = "outbound", IsNewCallFlow = true, DurationSeconds = 42
        }, caller);

        var details = await fixture.Client.GetCallDetailsAsync(new GetCallDetailsRequest { CallId = created!.CallId }, caller);

        Assert.Equal("outbound", created.CallDirection);
        Assert.True(created.IsNewCallFlow);
        Assert.Equal("agent-2", created.UserId);
        // For this outbound call the customer is the To number, +15559999, not From.
        Assert.Equal("+15559999", details!.CallRecord!.CustomerPhone);
        Assert.Equal(42, details.CallRecord.CallDuration);
        // A recorded call is expected to be stored as completed, with DurationSeconds reported as
        // CallDuration.
        Assert.Equal("completed", details.CallRecord.Status);
    }

    [Fact]
    public async Task GetExistingCallRecordRemoteIdsListsOnlyTheTenantsCalls()
    {
        // The window runs from a minute ago to a minute ahead, so calls created during the test
        // fall inside it.
        var from = DateTime.UtcNow.AddMinutes(-1);
        await fixture.Client.CreateCallLogAsync(new CreateCallLogRequest { RemoteId = "mine-1", TenantCode = "remote-ids" });
        await fixture.Client.CreateCallLogAsync(new CreateCallLogRequest { RemoteId = "mine-2", TenantCode = "remote-ids" });
        await fixture.Client.CreateCallLogAsync(new CreateCallLogRequest { RemoteId = "theirs", TenantCode = "other" });

        var response = await fixture.Client.GetExistingCallRecordRemoteIdsAsync(
            new GetExistingCallRecordRemoteIdsRequest { TenantCode = "remote-ids", DateFrom = from, DateTo = DateTime.UtcNow.AddMinutes(1) });

        // Order() makes the check independent of listing order. "theirs" belongs to tenant "other"
        // and must not appear, so exactly the two ids of "remote-ids" remain.
        Assert.Equal(["mine-1", "mine-2"], response!.RemoteIds.Order());
    }
}
