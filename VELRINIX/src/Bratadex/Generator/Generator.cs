namespace Bratadex.Generator
{
	/// <summary>
	/// Makes the unique names that downloads are stored under.
	/// </summary>
	public class Generator
	{
		/// <summary>A new UUID, as text.</summary>
		public static string ComposeUUID()
		{
			return System.Guid.NewGuid().ToString();
		}
	}
}
