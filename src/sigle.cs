using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Shared game state. The point total saved under "selecpoint1" (item and lockedch write it) is read
/// back when the game starts.
/// </summary>
public static class sigle {
	public static int gamepoint;
	public static int selectedpointttt;
	public static int selectedpoint;
	public static int selecpoint;
	public static int gameitemmake;
	public static int combo;
	public static int mainstart;
	public static int mainpause;
	public static int restartup;
	public static int restartupp;
	public static int tutolimit;
	public static bool misssion;
	public static bool GameOver;
	public static bool optionopen;
	public static bool closeopen;
	public static bool infooutt;
	public static bool carmeracenter;

	static sigle () {
		selectedpointttt = PlayerPrefs.GetInt ("selecpoint1");
		selectedpoint = selectedpointttt;
	}

	/// <summary>
	/// Starts the scene again.
	/// </summary>
	public static void restart () {
		SceneManager.LoadScene ("df");
	}
}
