/*
 * An empty class with only a public parameterless constructor.
 */
namespace System.Utils
{
	public class StringUtils
	{
		public StringUtils()
		{
		}
	}
}
