/*
 * Carries an update for one call-log record, keyed by CallId, as a data-contract message. Members
 * 2 through 33 match UpdateCallLogByRemoteIdRequest in name, type and Order. Members 34 to 36 add
 * tenant and routing fields after them, so the shared numbering stays aligned. All members except
 * CallId are nullable, which lets a sender omit any of them.
 */
using System;
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;


namespace CYVITIX.CallLogContext.Contract.Models
{
	[DataContract]
	public class UpdateCallLogRequest
	{
		/// <summary>
		/// Defaults to an empty string rather than null, so an instance created without setting it
		/// still holds a non-null key.
		/// </summary>
		[DataMember(Order = 1)]
		public string CallId { get; set; } = string.Empty;

		[DataMember(Order = 2)]
		public string? RemoteId { get; set; }

		[DataMember(Order = 3)]
		public string? CRMObjectId { get; set; }

		[DataMember(Order = 4)]
		public string? CRMObjectType { get; set; }

		[DataMember(Order = 5)]
		public string? UserId { get; set; }

		[DataMember(Order = 6)]
		public string? AgentPhone { get; set; }

		[DataMember(Order = 7)]
		public string? TeamId { get; set; }

		[DataMember(Order = 8)]
		public string? CustomerPhone { get; set; }

		[DataMember(Order = 9)]
		public string? PartyId { get; set; }

		[DataMember(Order = 10)]
		public bool? AllowedToRecord { get; set; }

		[DataMember(Order = 11)]
		public string? Status { get; set; }

		[DataMember(Order = 12)]
		public string? CallDirection { get; set; }

		[DataMember(Order = 13)]
		public string? CallMedium { get; set; }

		[DataMember(Order = 14)]
		public string? ParentCallId { get; set; }

		[DataMember(Order = 15)]
		public string? TransferType { get; set; }

		[DataMember(Order = 16)]
		public string? TransferredToUserId { get; set; }

		[DataMember(Order = 17)]
		public string? TransferredToTeamId { get; set; }

		[DataMember(Order = 18)]
		public string? TransferReason { get; set; }

		[DataMember(Order = 19)]
		public DateTime? TransferredAtUtc { get; set; }

		[DataMember(Order = 20)]
		public int? ForwardHopCount { get; set; }

		[DataMember(Order = 21)]
		public string? CampaignId { get; set; }

		[DataMember(Order = 22)]
		public string? CallEventId { get; set; }

		[DataMember(Order = 23)]
		public bool? IsConferenceCall { get; set; }

		[DataMember(Order = 24)]
		public string? ConferenceCallStatus { get; set; }

		[DataMember(Order = 25)]
		public string? CallOutcome { get; set; }

		[DataMember(Order = 26)]
		public string? CallRecordWrapUpStatus { get; set; }

		[DataMember(Order = 27)]
		public int? CallDurationSeconds { get; set; }

		[DataMember(Order = 28)]
		public int? RingDurationSeconds { get; set; }

		[DataMember(Order = 29)]
		public int? BillableSeconds { get; set; }

		[DataMember(Order = 30)]
		public DateTime? StartedAtUtc { get; set; }

		[DataMember(Order = 31)]
		public DateTime? AnsweredAtUtc { get; set; }

		[DataMember(Order = 32)]
		public DateTime? EndedAtUtc { get; set; }

		[DataMember(Order = 33)]
		public bool? WasDiverted { get; set; }

		/// <summary>
		/// Order numbers continue from 33, and a new member needs the next unused number.
		/// Reordering or reusing a number would change how existing serialized messages are read.
		/// </summary>
		[DataMember(Order = 34)]
		public string? TenantCode { get; set; }

		/// <summary>
		/// RoutingTargetType and RoutingTargetId are separate nullable strings, so either can be
		/// sent without the other.
		/// </summary>
		[DataMember(Order = 35)]
		public string? RoutingTargetType { get; set; }

		[DataMember(Order = 36)]
		public string? RoutingTargetId { get; set; }
	}
}
