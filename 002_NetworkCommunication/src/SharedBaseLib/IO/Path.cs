namespace SharedBaseLib.IO
{
	/// <summary>
	/// Paths that are also URLs: parts are joined with '/' whatever the platform.
	/// </summary>
	public static class Path
	{
		public static string Combine(string _path1, string _path2)
		{
			if (string.IsNullOrEmpty(_path1))
			{
				return _path2;
			}
			if (string.IsNullOrEmpty(_path2))
			{
				return _path1;
			}
			return _path1.TrimEnd('/', '\\') + "/" + _path2.TrimStart('/', '\\');
		}
	}
}
