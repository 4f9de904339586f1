/// <summary>
/// Shared swing flags.
/// </summary>
public static class swipe {
	public static float byper;
	public static float byper1;
}
