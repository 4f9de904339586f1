using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Shared game state. The point total saved under "selecpoint1" (item and lockedch write it) is read
/// back when the game starts.
/// </summary>
public static class sigle {
	public static int gamepoint;
	public static int pointtotal;
	public static int selectedpoint;
	public static int selecpoint;
	public static int gameitemmake;
	public static int combo;
	public static int mainstart;
	public static int mainpause;
	public static int restartup;
	public static int restartupp;
	public static int tutolimit;
	public static bool mission;
	public static bool GameOver;
	public static bool optionopen;
	public static bool closeopen;
	public static bool infooutt;
	public static bool carmeracenter;

	static sigle () {
		pointtotal = PlayerPrefs.GetInt ("selecpoint1");
		selectedpoint = pointtotal;
	}

	/// <summary>
	/// Starts the scene again.
	/// </summary>
	public static void restart () {
		SceneManager.LoadScene ("df");
	}
}
