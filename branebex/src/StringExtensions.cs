namespace branebex.Extensions
{
	public static class StringExtensions
	{
		/// <summary>
		/// The last count characters, or the whole string when it is shorter.
		/// </summary>
		public static string GetLast(this string source, int count)
		{
			if (count >= source.Length)
				return source;
			return source.Substring(source.Length - count);
		}
	}
}
