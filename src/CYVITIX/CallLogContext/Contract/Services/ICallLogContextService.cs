/*
 * Declares the code-first gRPC contract for call-log operations as a protobuf-net.Grpc service
 * interface. Every operation takes a single request object plus an optional CallContext and
 * returns a Task of a response model from the Contract.Models namespace. The same interface serves
 * as both the client proxy contract and the server implementation contract, so every signature
 * change affects both sides. Several operations share response types, so changing one of those
 * models changes more than one operation.
 */
using System.ServiceModel;
using ProtoBuf.Grpc;

namespace CYVITIX.CallLogContext.Contract.Services;

using CYVITIX.CallLogContext.Contract.Models;
using System.Threading.Tasks;

using CYVITIX.Service.Base;

/// <summary>
/// The ServiceContract attribute lets protobuf-net.Grpc discover this interface as a service. Each
/// method marked with OperationContract is then exposed as a gRPC method.
/// </summary>
[ServiceContract]
public interface ICallLogContextService
{
 /// <summary>
 /// CallContext defaults so callers can omit per-call options such as cancellation. Every operation
 /// follows the same single-request shape.
 /// </summary>
 [OperationContract]
 Task<CallLogContextResponse?> GetWelcomeMessageAsync(CallLogContextRequest request, CallContext context = default);

 [OperationContract]
 Task<SyncCallRecordsResponse?> SyncCallRecordsAsync(SyncCallRecordsRequest request, CallContext context = default);

 /// <summary>
 /// This shares its request and response types with SyncCallRecordsAsync, so changing those types
 /// changes both operations.
 /// </summary>
 [OperationContract]
 Task<SyncCallRecordsResponse?> SyncCallRecordsV2Async(SyncCallRecordsRequest request, CallContext context = default);

 [OperationContract]
 Task<AssignAccountResponse?> AssignAccountAsync(AssignAccountRequest request, CallContext context = default);

 [OperationContract]
 Task<GetCallListResponse?> GetCallListAsync(GetCallListRequest request, CallContext context = default);

 [OperationContract]
 Task<GetCallLegSessionsResponse?> GetCallLegSessionsAsync(GetCallLegSessionsRequest request, CallContext context = default);

 [OperationContract]
 Task<GetCallStatusCountsResponse?> GetCallStatusCountsAsync(GetCallStatusCountsRequest request, CallContext context = default);

 [OperationContract]
 Task<DeleteCallRecordResponse?> DeleteCallRecordAsync(DeleteCallRecordRequest request, CallContext context = default);

 /// <summary>
 /// This operation and GetCallDetailsByRemoteIdAsync take different request types but return the
 /// same GetCallDetailsResponse, so changing that model affects both lookups.
 /// </summary>
 [OperationContract]
 Task<GetCallDetailsResponse?> GetCallDetailsAsync(GetCallDetailsRequest request, CallContext context = default);

 [OperationContract]
 Task<GetCallDetailsResponse?> GetCallDetailsByRemoteIdAsync(GetCallDetailsByRemoteIdRequest request, CallContext context = default);

 [OperationContract]
 Task<UpdateCallLogResponse?> UpdateCallLogAsync(UpdateCallLogRequest request, CallContext context = default);

 /// <summary>
 /// This shares UpdateCallLogResponse with UpdateCallLogAsync, so a change to that response model
 /// changes both update paths.
 /// </summary>
 [OperationContract]
 Task<UpdateCallLogResponse?> UpdateCallLogByRemoteIdAsync(UpdateCallLogByRemoteIdRequest request, CallContext context = default);

 [OperationContract]
 Task<GetActiveCallListResponse?> GetActiveCallListAsync(GetActiveCallListRequest request, CallContext context = default);

 [OperationContract]
 Task<PostAgentMessageResponse?> PostAgentMessageAsync(PostAgentMessageRequest request, CallContext context = default);

 [OperationContract]
 Task<GetExistingCallRecordRemoteIdsResponse?> GetExistingCallRecordRemoteIdsAsync(GetExistingCallRecordRemoteIdsRequest request, CallContext context = default);

 [OperationContract]
 Task<CreateCallLogResponse?> CreateCallLogAsync(CreateCallLogRequest request, CallContext context = default);

 /// <summary>
 /// This shares CreateCallLogResponse with CreateCallLogAsync and differs only in its request type.
 /// </summary>
 [OperationContract]
 Task<CreateCallLogResponse?> CreateRocketScribeCallLogAsync( CreateRocketScribeCallLogRequest request, CallContext context = default );

 [OperationContract]
 Task<CreateRecordedCallResponse?> CreateRecordedCallAsync(CreateRecordedCallRequest request, CallContext context = default);

 [OperationContract]
 Task<RecordCallActivityResponse?> RecordCallActivityAsync(RecordCallActivityRequest request, CallContext context = default);

 /// <summary>
 /// Unlike the other operations, this one declares its response type without the nullable
 /// annotation.
 /// </summary>
 [OperationContract]
 Task<GetCallActivitiesResponse> GetCallActivitiesAsync(GetCallActivitiesRequest request, CallContext context = default);

}
