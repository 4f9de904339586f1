/*
 * Singleton that slides menu panels on and off screen with iTween and DOTween. Start parks the
 * game-over, mission-fail and exit panels off screen at local x ±12. deadmenu brings the game-over
 * set in over 2 s and remenu sends it back in 0.3 s; the option, exit, mission-fail and
 * daily-reward panels each have their own open and close calls. Update derives sigle.closeopen and
 * sigle.optionopen from where the exit bar and option panel sit, so those flags follow the
 * animations rather than the calls.
 */
using UnityEngine;
using DG;
using DG.Tweening;

public class menu : Singleton<menu> {
	public static float fgn = 1f;
	/// <summary>
	/// Gates the one-more button in deadmenu; every Start resets it to true.
	/// </summary>
	public static bool restartchack = true;
	/// <summary>
	/// Start resets this to false.
	/// </summary>
	public static bool reward;

	public GameObject[] missionmenu;
	public GameObject dailyreward;


	public GameObject gameo;
	public GameObject scorebord;
	public GameObject hiscorebord;
	public GameObject manuo;
	public GameObject manupause;
	public GameObject option;
	public GameObject onemore;
	public GameObject Exitbar;
	 /// <summary>
	 /// The object tagged "ppppp", found once in Start; stopmenu and stopmenu2 switch its
	 /// FauxGravityBody off and on.
	 /// </summary>
	 GameObject playerf;
	private Vector3 menuposition;
	private Vector3 scorepo;
	private Vector3 hiscorepo;
	private Vector3 overposition;
	/// <summary>
	/// These are the open (optionposition) and closed (optionposition1) local positions of the
	/// option panel. Update's thresholds of -1.9 and -5.68 sit at these x values, but Update
	/// compares world x.
	/// </summary>
	private Vector3 optionposition;
	private Vector3 optionposition1;
	/// <summary>
	/// The open and closed local positions of the exit bar, used by Exitopen, Exitclose and
	/// option2.
	/// </summary>
	private Vector3 openexit;
	private Vector3 closeexit;
	/// <summary>
	/// On-screen and off-screen positions for the daily reward panel; all of its tweens move its
	/// world position.
	/// </summary>
	private Vector3 dailyrewardposition;
	private Vector3 dailyrewardreturnposition;
	// Use this for initialization
	void Start () {

		restartchack = true;
		dailyrewardposition = new Vector3 (0.16f, 0f,10f);
		dailyrewardreturnposition = new Vector3 (-8f, 0f, 10f);

		// At local x ±12 the panels are off screen. deadmenu and missionfail bring them near 0,
		// and remenu and missionfailreturn send them back out to x ±12. missionmenu needs at least
		// two entries.
		missionmenu [0].transform.localPosition = new Vector3 (12, 2.62f, -1);
		missionmenu [1].transform.localPosition = new Vector3 (-12, -2.2f, -1);

		gameo.transform.localPosition = new Vector3 (12, 2.62f, -1);
		onemore.transform.localPosition = new Vector3 (-12, -0.85f, -1);
		manuo.transform.localPosition = new Vector3 (-12, -2.2f, -1);
		scorebord.transform.localPosition = new Vector3 (-12, 1.244f, -1);
		hiscorebord.transform.localPosition = new Vector3 (12, 0.2f, -1);
		Exitbar.transform.localPosition = new Vector3 (-12f, 0.2f, -1);


		// The tagged player must exist when Start runs, or stopmenu and stopmenu2 throw on the
		// null result.
		playerf= GameObject.FindGameObjectWithTag ("ppppp");
		optionposition = new Vector3 (-1.84f, 2.31f, -1);
		optionposition1 = new Vector3 (-5.68f, 2.31f, -1);
		openexit = new Vector3 (0, 0.2f, 0);
		closeexit = new Vector3 (-5.68f,0.2f, 0);

		if (reward) {
			reward = false;
		}

	}

	// Update is called once per frame
	void Update () {
		// The two thresholds form a hysteresis: closeopen turns true once the exit bar passes x
		// -0.01 and turns false only below -5. Between those values it keeps its last state while
		// the bar moves.
		if (Exitbar.transform.position.x > -0.01) {
			sigle.closeopen = true;
		} 
		if (Exitbar.transform.position.x <= -5f  ) {
			sigle.closeopen = false;
		}
		// Same scheme for the option panel: the flag turns true at x ≥ -1.9 and false at x ≤
		// -5.68.
		if (option.transform.position.x >= -1.9f  ) {
			sigle.optionopen = true;
		} 
		if (option.transform.position.x <= -5.68f) {
			sigle.optionopen = false;
		}
	}
	/// <summary>
	/// Slides the game-over panels to their on-screen spots over 2 s. The one-more button comes in
	/// only when sigle.gamepoint is above 5 and restartchack is true: 6 points shows it, 5 points
	/// does not.
	/// </summary>
	public void deadmenu(){
		iTween.MoveTo(gameo, iTween.Hash("position",new Vector3 (0.63f, 2.62f, -1),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 2f));
		iTween.MoveTo(manuo, iTween.Hash("position", new Vector3(0.37f,-2.2f,-1),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 2f));
		if (sigle.gamepoint > 5 && restartchack ) {
			iTween.MoveTo (onemore, iTween.Hash ("position", new Vector3 (-0.67f, -0.85f, -1), "islocal", true, "movetopath", false, "easetype", iTween.EaseType.easeInOutExpo, "time", 2f));
		}
		iTween.MoveTo(scorebord, iTween.Hash("position",new Vector3(-0.13f,1.244f,-1),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 2f));
		iTween.MoveTo(hiscorebord, iTween.Hash("position",new Vector3(0.44f,0.2f,-1),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 2f));

	}
	/// <summary>
	/// Reverses deadmenu in 0.3 s. It also sends onemore back, even when deadmenu never brought it
	/// in.
	/// </summary>
	public void remenu(){
		
		iTween.MoveTo(gameo, iTween.Hash("position",new Vector3 (12, 2.62f, -1),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 0.3f));
		iTween.MoveTo(onemore, iTween.Hash("position",new Vector3 (-12, -0.85f, -1),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 0.3f));
		iTween.MoveTo(manuo, iTween.Hash("position", new Vector3(-12,-2.2f,-1),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 0.3f));
		iTween.MoveTo(scorebord, iTween.Hash("position",new Vector3(-12,1.244f,-1),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 0.3f));
		iTween.MoveTo(hiscorebord, iTween.Hash("position",new Vector3(12,0.2f,-1),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 0.3f));

	}

	/// <summary>
	/// Pauses the game: switches off the player's FauxGravityBody, snaps the pause panel into view
	/// and sets Time.timeScale to 0.
	/// </summary>
	public void stopmenu(){
		playerf.GetComponent<FauxGravityBody> ().enabled = false;
		manupause.transform.localPosition = new Vector3 (0.44f,-0.77f,-1);
		Time.timeScale = 0;
	}
	/// <summary>
	/// Undoes stopmenu's gravity and panel changes but leaves Time.timeScale at 0; the caller must
	/// restore it, as pause.OnMouseDown does.
	/// </summary>
	public void stopmenu2(){
		playerf.GetComponent<FauxGravityBody> ().enabled = true;
		manupause.transform.localPosition = new Vector3 (-12, 1.7f, -1);
	}


	/// <summary>
	/// Slides the option panel open over 0.6 s.
	/// </summary>
	public void option1(){
		iTween.MoveTo(option, iTween.Hash("position",optionposition,"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeOutExpo,"time",0.6f));
	}
	/// <summary>
	/// Closes the options: clears sigle.optionopen at once instead of waiting for Update, lowers
	/// the daily reward, and shuts the option panel and exit bar in 0.5 s.
	/// </summary>
	public void option2(){
		sigle.optionopen = false;
		sigle.optionopen = false;
		rewarddown ();
		DOTween.To(() => option.transform.position, x => option.transform.position = x, optionposition1, 0.5f).SetEase(Ease.OutQuint);
		iTween.MoveTo(Exitbar, iTween.Hash("position",closeexit,"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeOutQuint, "time", 0.5f));
	}
	/// <summary>
	/// Slides only the option panel shut; it changes no flag, exit bar or reward panel.
	/// </summary>
	public void option3(){
		iTween.MoveTo(option, iTween.Hash("position",optionposition1,"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeOutQuint,"time",0.5f));
	}

	public void Exitopen(){
		iTween.MoveTo(Exitbar, iTween.Hash("position",openexit,"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeOutQuint, "time", 0.5f));
	}
	/// <summary>
	/// Besides closing the exit bar, this also sends the daily reward panel off screen.
	/// </summary>
	public void Exitclose(){
		iTween.MoveTo(Exitbar, iTween.Hash("position",closeexit,"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeOutQuint, "time", 0.5f));
		DOTween.To(() => dailyreward.transform.position, x => dailyreward.transform.position = x, dailyrewardreturnposition, 0.5f).SetEase(Ease.OutQuint);

	}


	//missionmenu
	public void missionfail(){

		// Brings both mission-fail panels in over 0.5 s; missionfailreturn moves them back to x
		// ±12 at the same y values.
		iTween.MoveTo(missionmenu[0], iTween.Hash("position",new Vector3 (0.03f, 1.98f, -1),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 0.5f));
		iTween.MoveTo(missionmenu[1], iTween.Hash("position", new Vector3(-0.31f,-1.54f,-1),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 0.5f));
	}
	public void missionfailreturn(){

		iTween.MoveTo(missionmenu[0], iTween.Hash("position",new Vector3 (12f, 1.98f, -1),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 0.5f));
		iTween.MoveTo(missionmenu[1], iTween.Hash("position", new Vector3(-12f,-1.54f,-1),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 0.5f));
	}

	/// <summary>
	/// rewardup and rewarddown tween the daily reward panel between its two stored world positions
	/// in 0.5 s.
	/// </summary>
	public void  rewardup (){

		DOTween.To(() => dailyreward.transform.position, x => dailyreward.transform.position = x, dailyrewardposition, 0.5f).SetEase(Ease.OutQuint);

	}

	public void rewarddown(){
		DOTween.To(() => dailyreward.transform.position, x => dailyreward.transform.position = x, dailyrewardreturnposition, 0.5f).SetEase(Ease.OutQuint);
	}


}
