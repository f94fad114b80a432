/*
 * Carries an update for one call-log record, found by CallRemoteId instead of an internal call id,
 * as a data-contract message. Every other member is nullable, so a sender can leave any field
 * unset, and a null bool or int stays distinct from false or zero. Members 2 through 33 share
 * names, types and Order numbers with UpdateCallLogRequest, so values can be copied between the
 * two field by field.
 */
using System;
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;


namespace CYVITIX.CallLogContext.Contract.Models
{
	[DataContract]
	public class UpdateCallLogByRemoteIdRequest
	{
		/// <summary>
		/// Lookup key for the record. It starts as an empty string rather than null, so an instance
		/// made without setting it still holds a non-null value.
		/// </summary>
		[DataMember(Order = 1)]
		public string CallRemoteId { get; set; } = string.Empty;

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

		/// <summary>
		/// Nullable so that an omitted flag stays distinct from an explicit false. The same holds
		/// for the other bool? members.
		/// </summary>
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

		/// <summary>
		/// Whole seconds. As with the other int? members, zero is a real value and differs from
		/// null, which means no value was given.
		/// </summary>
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
	}
}
