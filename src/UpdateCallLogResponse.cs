/*
 * Reports the outcome of a call-log update as a data-contract message derived from GrpcResponse.
 * Its constructors build an empty failure, an explicit success flag with a message, or an error
 * result whose Success is forced to false.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;


namespace CYVITIX.CallLogContext.Contract.Models
{
	[DataContract]
    public class UpdateCallLogResponse : GrpcResponse
    {
        public UpdateCallLogResponse()
        {
            Success = false;
            Message = string.Empty;
        }

        public UpdateCallLogResponse(bool success, string message)
        {
            Success = success;
            Message = message;
        }

        public UpdateCallLogResponse(GrpcError error)
        {
            Error = error;
            Success = false;
            Message = string.Empty;
        }

		/// <summary>
		/// Left out of System.Text.Json output but still serialized as a data-contract member.
		/// </summary>
		[System.Text.Json.Serialization.JsonIgnore]
		[DataMember(Order = 1)]
		public override GrpcError? Error { get; set; }

		[DataMember(Order = 2)]
		public bool Success { get; set; }

		[DataMember(Order = 3)]
		public string? Message { get; set; }

		/// <summary>
		/// No constructor sets this, so it stays null until assigned.
		/// </summary>
		[DataMember(Order = 4)]
		public string? UpdatedCallId { get; set; }
	}
}
