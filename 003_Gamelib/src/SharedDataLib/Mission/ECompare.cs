/*
 * Builds an array of the comparison enum's members in a fixed order, for callers to index.
 */
using System;
namespace SharedDataLib.Mission
{
	public static class ECompareUtils
	{
		public static AcierProtocol.ECompare[] Values;

		static ECompareUtils()
		{
			// The length comes from the enum's member count, but only six slots are filled. Any
			// slot past the sixth keeps 0 cast to the enum.
			int num = Enum.GetValues(typeof(AcierProtocol.ECompare)).Length;
			ECompareUtils.Values = new AcierProtocol.ECompare[num];
			int num2 = 0;
			ECompareUtils.Values[num2++] = AcierProtocol.ECompare.Equal;
			ECompareUtils.Values[num2++] = AcierProtocol.ECompare.Unequal;
			ECompareUtils.Values[num2++] = AcierProtocol.ECompare.Less;
			ECompareUtils.Values[num2++] = AcierProtocol.ECompare.LessEqual;
			ECompareUtils.Values[num2++] = AcierProtocol.ECompare.Greater;
			ECompareUtils.Values[num2++] = AcierProtocol.ECompare.GreaterEqual;
		}
	}
}
