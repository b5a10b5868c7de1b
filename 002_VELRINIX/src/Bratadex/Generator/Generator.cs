namespace Bratadex.Generator
{
	/// <summary>
	/// Has no members.
	/// </summary>
	public class Generator
	{
	}
}
