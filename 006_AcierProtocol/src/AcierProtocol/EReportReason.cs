/*
 * Names the reasons for a report as a protobuf-net enum. ReportReasonSpam is 0 and therefore the
 * default.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"EReportReason")]
	public enum EReportReason
	{
		[ProtoEnum(Name=@"ReportReasonSpam", Value=0)]
		ReportReasonSpam = 0,
		[ProtoEnum(Name=@"ReportReasonOffensive", Value=1)]
		ReportReasonOffensive = 1,
		[ProtoEnum(Name=@"ReportReasonOther", Value=2)]
		ReportReasonOther = 2
	}
}
