/// <summary>
/// Tutorial flags. At 1 the normal game runs: planets pull (stoptuto), the body moves
/// (checktutomoving) and the tether uses its first material (linetuto).
/// </summary>
public static class tuto1 {
	public static int stoptuto = 1;
	public static float checktutomoving = 1f;
	public static int linetuto = 1;
}
