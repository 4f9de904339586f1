/*
 * Drives the player body through a run as a chain of coroutines, keeping most state in public
 * static fields that other classes read and set. Start resets that state and launches start(),
 * which holds the body until sigle.mainstart becomes 2. startmove then lifts the body to a start
 * point and hands over to move(), the per-frame loop that pulls it toward FauxGravityBody.planete
 * while the button is held and draws a line to it. A hyper item sends move() into move3(), and a
 * death flag sends it into restartp() or, for a continue, playmore(). Each branch ends by starting
 * move() again and waiting on it, so the coroutines nest rather than return.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

using System;

using System.Collections.Generic;



public class controlv3 : MonoBehaviour {
	public linepasseffect passclass;
	public linestar linestarclass;
	public Vector3 StartpoUi;
	public Vector3 endpoUi;
	public GameObject gageUI;
	public GameObject controlfill;
	public GameObject controlfillback;
	public trailtime trailtimeclass;
	public GameObject cameraposition;
	public float distanceset;
	public slider sliderclass;
	/// <summary>
	/// Units per frame, not scaled by time, that Update moves the body toward target during hyper
	/// flight; Start copies it to hyperspeedother.
	/// </summary>
	public float hyperspeed = 0.12f;
	/// <summary>
	/// False while a hyper flight runs; set true again as the body nears the flight's end point.
	/// </summary>
	public static bool hyperend;
	public float withe = 10f;
	float i = 0;
	float tr;
	public static float hyperspeedother;
	private Transform spinning;
	Rigidbody rigy;
	/// <summary>
	/// 2 while move3 runs, which makes Update drive the body toward target; 1 otherwise.
	/// </summary>
	public static float hypercamera = 1.0f;
	AudioSource audios;
	public Color c1 = Color.white;
	public Color c2 = new Color (1, 1, 1, 0);
	FauxGravityBody resetcolor;
	/// <summary>
	/// Set to 1 while move() runs and at hyper arrival, and to 2 at start, during hyper flight and
	/// while waiting to restart.
	/// </summary>
	public static int during;
	/// <summary>
	/// Position at a danger hit or gauge-out; move32 flies back to this height on a continue.
	/// </summary>
	public Vector3 onemore;
	SpriteRenderer outlinee;
	SpriteRenderer outlinee1;
	Transform Thisgamep;
	int outlineban;
	public GameObject right;
	public GameObject left;


	private Vector3 remsi;

	public static Transform hyperp;

	public int cnumber;
	public static int cnumberli;
	public static float mousecont = 0;

	public Material met;
	public Material met2;

	LineRenderer lineren;
	/// <summary>
	/// True in the last 4 units of a hyper flight and cleared on arrival; checkhyper1 stays true
	/// for the whole flight.
	/// </summary>
	public static bool checkhyper = false;
	public static bool checkhyper1 = false;

	public static float gravityon;
	public float pointy;

	/// <summary>
	/// 1 in normal play, 2 while hyper or a continue runs; the death handlers reset the position
	/// only when it is 1.
	/// </summary>
	public static float hyper;
	float mousetime = 0f;

	public static float distance;

	/// <summary>
	/// Picks the line material in move(): 1 always uses met, 2 follows tuto1.linetuto.
	/// </summary>
	public static float sto = 0;




	public AudioClip adClip;
	public AudioClip aClip;
	public AudioClip bClip;
	public AudioClip deadClip;
	public static bool check2 = false;
 	bool checks = false;
 	public static bool check ;
 	/// <summary>
 	/// True while the button is held with the body above local y 1 (set by mousedeliy); move()
 	/// applies the pull only then.
 	/// </summary>
 	public static bool checkmouse ;
 	/// <summary>
 	/// Value item.iphy must reach to trigger hyper; rerolled to 2 or 4 after each trigger.
 	/// </summary>
 	public static int hyperitem;
 	GameObject ee;
 	float timers;
 	public float b = 0;
 	float bounce;
 	GameObject outline;
	GameObject outline2;





	public float f;
	public float e;

	public float movex;
	public float movey;
	public float movez;
	public static Vector3 target;
	public static Vector3 starttarget;
	private Vector3 restarttarget;
	public float gravity;
 	Vector3 mpostion;
 	public bool mouse;
 	public static int startmain = 0;
	public static Vector3 endposition;
	/// <summary>
	/// 3 while waiting for the tap that restarts after a death, 2 right after a death, 1 otherwise.
	/// </summary>
	public static float pangle;
	float gspeed;
	float gsize;
	public static float linee;
	int hyperrandom;
	float gforce;
	float gbase;

	// Use this for initialization
	void Start () {
		Time.fixedDeltaTime = 0.02f;

		// The gauge is parked at StartpoUi and its fill hidden until startmove or ove shows them.
		gageUI.transform.position = StartpoUi;
		controlfill.SetActive(false);
		controlfillback.SetActive(false);
		hyperend = true;

		hyperspeedother = hyperspeed;
		hypercamera = 1.0f;
		hyperitem = 2;
		audios = GetComponent<AudioSource>();
		outlineban = 1;
		Thisgamep = base.gameObject.transform;
		checkhyper1 = false;
		spinning = base.gameObject.transform;
		rigy = GetComponent<Rigidbody> ();
		// Needs an object tagged ppppp with a FauxGravityBody; move() and the death handlers
		// toggle and call it.
		resetcolor = GameObject.FindGameObjectWithTag("ppppp").GetComponent<FauxGravityBody>();
		left.transform.position = new Vector3 (cameramove.resolutionposition, 0, 10);
		right.transform.position = new Vector3 (cameramove.resolutionposition2, 0, 10);
		left.GetComponent<SpriteRenderer> ().enabled = false;
		right.GetComponent<SpriteRenderer> ().enabled = false;
		outlinee = left.GetComponent<SpriteRenderer> ();
		outlinee1 = right.GetComponent<SpriteRenderer> ();
		checkhyper = false;
		cnumberli = cnumber;
		sto = 1;
		mousecont = 0f;
		mousetime = 0f;
		ee= GameObject.FindWithTag("main");
		gravityon = 1f;
		pangle = 1f;
		lineren = GetComponent<LineRenderer>();
		cameramove.camsize = 3.8f;
		during = 2;
			sigle.restartup = 1;
		
		sigle.restartupp = 1;
		hyper = 1f;
		check = false;
		checkmouse = false;
		// Both coroutines run alongside everything else: start waits for mainstart, mousedeliy
		// tracks the button.
		StartCoroutine(start());
		starttarget = new Vector3(0f, 6.8f, 10f);
		b = 0f;
		sigle.mainstart = 1;
		StartCoroutine(mousedeliy());
		startmain = 1;
		linee = 1;
	}

	// Update is called once per frame
	void Update () {

		// At hyperspeed 0.12 and 60 frames per second this is 7.2 units a second, and faster at
		// higher frame rates.
		if(hypercamera == 2f)
			{
				var step = hyperspeed;
				transform.position = Vector3.MoveTowards(transform.position, target, step);
			}

		if(item.iphy == hyperitem)
		{
			hyper = 2f;
			item.iphy = 0f;
			check2 = true;
			checkmouse = false;
			// The float Range and the cast give 1 for roughly one roll in four, keeping hyperitem
			// at 2; other rolls raise it to 4.
			hyperrandom = (int)(UnityEngine.Random.Range(1.0f, 5.0f));
			if(hyperrandom>1)
			{hyperitem = 4;}
			if(hyperrandom == 1)
			{hyperitem = 2;}
		}

	}
	/// <summary>
	/// After a death it zeros velocity each frame. With a continue pending it restores the saved
	/// score and runs playmore; otherwise it clears the score, sets gravity to 40, and once
	/// returnbuttun.fgi is 2 spins the body until camera height is 9.1 or less, then arms a restart
	/// to (0,13.5,10) and waits in ove().
	/// </summary>
	IEnumerator restartp () {
		while(true)
			{	

				rigy.velocity = new Vector3 (0, 0, 0);
				during = 2;
				if(onemorerestartad.onemorerestartposition == 2)
				{
					sigle.gamepoint = PlayerPrefs.GetInt("score");
					yield return StartCoroutine(playmore());
					// Ends the loop once the nested coroutine finishes instead of running the
					// death setup again.
					break;
				}
			sigle.gamepoint = 0;
			Singleton<FauxGravityBody>.Instance.Planeteffectout();
				FauxGravityAttractor.gravity = 40f;

				gforce = 20f;
			gspeed = -16f;
			gsize = 3f;
			if(returnbuttun.fgi == 2)
			{			
			spinning.Rotate(Vector3.forward * Time.deltaTime * 300);
			if (cameramove.hight <= 9.1f)
			{
				returnbuttun.fga = 1;
				checkmouse = false;
				returnbuttun.fgg = 1;
				returnbuttun.fgi = 1;
				
				restarttarget = new Vector3(0f, 13.5f, 10f);
				linee = 2;
				sigle.restartup = 1;	
				pangle = 3f;
				yield return StartCoroutine(ove());
				break;
			}
			}	
			yield return null;
		
		}
	}


	/// <summary>
	/// While startcharecter.timezero is 1, a held button sets checkmouse, but only above local y 1.
	/// A press while pangle is 3 sets sigle.restartup to 2, which releases ove() into
	/// restartmove(). While timezero is 2 it polls every 0.1 s.
	/// </summary>
	IEnumerator mousedeliy() {
		WaitForSeconds longWait = new WaitForSeconds(0.32f);
		WaitForSeconds shotWait = new WaitForSeconds(0.1f);
			while (true)
			{
				if(startcharecter.timezero == 1)
				{
					if (Input.GetMouseButton(0))
					{			
						if(this.gameObject.transform.localPosition.y<=1)
						{
							checkmouse = false;
						}
						else 
						{
							checkmouse = true;
						}
						if(pangle == 3f)
						{
							sigle.restartup = 2;
							pangle = 1f;
						}
					// Together with the yield below, a held button is checked every other frame.
					yield return null;
					}
				}
				if(startcharecter.timezero == 2)
					{
						yield return shotWait;
					}
				yield return null;
			}
			
   }

	/// <summary>
	/// Polls in 0.01 s steps, pinning the body at (0,2.22,10) and spinning it while mainstart is 1;
	/// when mainstart becomes 2 it clears the spin, starts startmove1 once and ends.
	/// </summary>
	IEnumerator start () 
	{				

		WaitForSeconds longWait = new WaitForSeconds(0.01f);
		while (true) 
		{

		if (sigle.mainstart == 1) 
		{
			transform.position = new Vector3 (0, 2.22f, 10);
			transform.Rotate(Vector3.forward * Time.deltaTime * 300);
		}
		if (sigle.mainstart == 2) 
		{		
			starttarget = new Vector3 (0f, 13, 10f);
				transform.rotation = Quaternion.identity;
			startmove1 ();
				yield break;
		}
         yield return longWait;
        }
	}


	/// <summary>
	/// Tweens trailtime.trailpower from 0 to 1.5 over 3 s, then starts the climb.
	/// </summary>
	public void startmove1()
	{
		trailtime.trailpower = 0f;
		DOTween.To(() => trailtime.trailpower,  x => trailtime.trailpower = x, 1.5f, 3f);

		StartCoroutine(startmove());
	}
	/// <summary>
	/// Shows the gauge, slides it to endpoUi over 3 s and moves the body 0.07 units per frame to
	/// (0,12,10), which replaces the target start() set.
	/// </summary>
	public IEnumerator startmove ()
	{
		controlfillback.SetActive(true);
		controlfill.SetActive(true);
		var tParms = new TweenParams().SetEase(Ease.OutCubic);
			gageUI.transform.DOLocalMove(endpoUi, 3f)
				 .SetAs(tParms); 
		starttarget = new Vector3 (0f, 12, 10f);
		audios.clip = bClip;
		audios.Play ();
		right.SetActive (true);
		left.SetActive (true);
		while (true) 
		{
			
		transform.position = Vector3.MoveTowards(transform.position, starttarget, 0.07f);
			FauxGravityBody.gra = false;
			// MoveTowards returns the target itself once within one step, so this equality ends
			// the climb; the body gets a small upward velocity and control passes to move().
			if(Thisgamep.position == starttarget)
		{
					startmain = 2;
					gravityon = 2f;
					rigy.velocity = transform.up*0.32f; 
						swipe.byper1 = 2f;
					check = false;
					checkmouse = false;
					check2 = false;
					sto = 2;
					yield return StartCoroutine(this.move());

			
		break;
		}
	
		yield return null;
				
		}
	}
	/// <summary>
	/// Continue path: sets hyper to 2, waits like restartp for returnbuttun.fgi 2 and a camera
	/// height of 9.1 or less, sets restarttarget to (0,14.5,10) and runs ove2().
	/// </summary>
	IEnumerator playmore () 
	{
		rigy.velocity = new Vector3 (0, 0, 0);
		pangle = 3f;
		hyper = 2f;
		while(true)
			{
				during = 2;
			Singleton<FauxGravityBody>.Instance.Planeteffectout();
			FauxGravityAttractor.gravity = 40f;

		

				gforce = 20f;
			gspeed = -16f;
			gsize = 3f;
			if(returnbuttun.fgi == 2)
			{			
			spinning.Rotate(Vector3.forward * Time.deltaTime * 300);
			if (cameramove.hight <= 9.1f)
			{
				returnbuttun.fga = 1;
				checkmouse = false;
				returnbuttun.fgg = 1;
				returnbuttun.fgi = 1;
				
				restarttarget = new Vector3(0f, 14.5f, 10f);
				linee = 2;
				sigle.restartup = 1;
				yield return StartCoroutine(ove2());
				break;
			}
			}	
			yield return null;
		
		}
	}


	/// <summary>
	/// Shows the gauge, restarts the trail tween, then spins the body each frame until
	/// sigle.restartup becomes 2, hides the line and runs restartmove().
	/// </summary>
	IEnumerator ove () 
	{
		controlfillback.SetActive(true);
		controlfill.SetActive(true);

		trailtime.trailpower = 0f;
		DOTween.To(() => trailtime.trailpower,  x => trailtime.trailpower = x, 1.5f, 3f);

		var tParms = new TweenParams().SetEase(Ease.OutCubic);
			gageUI.transform.DOLocalMove(endpoUi, 0.5f)
				 .SetAs(tParms); 
		pangle = 3f;
		while(true)
			{			
				ee.GetComponent<abmob>().ShowInterstitialAd( );
			 transform.Rotate(Vector3.forward * Time.deltaTime * 300);
		
			gravityon = 1f;
			if(sigle.restartup == 2)
			{
				lineren.enabled = false;
				
				yield return StartCoroutine(restartmove());
				
				
			}

			yield return null;
		}
	}

	/// <summary>
	/// Moves the body 0.06 units per frame to restarttarget with input flags cleared, then launches
	/// it upward at 0.5, re-enables the line and fill and resumes move().
	/// </summary>
	IEnumerator restartmove () 
	{
		sto = 2;
		// Clears the death flag so the next move() does not go straight back to restartp.
		deadline.fgn = 1;
		while(true)
		{
	
			pangle = 1f;
			check = false;
			checkmouse = false;
		transform.position = Vector3.MoveTowards(transform.position, restarttarget, 0.06f);
		if(transform.position == restarttarget)
		{
					rigy.velocity = transform.up*0.5f;
					lineren.enabled = enabled;
					controlfill.SetActive(true);
					gravityon = 2f;
					returnbuttun.fgi = 1;
				yield return StartCoroutine(move());

		}
		yield return null;
		
		}
	}


	/// <summary>
	/// Slides the gauge in over 0.5 s, tweens the trail to 1.5 from its current value, sets hyper
	/// and gravityon to 2 and runs move32().
	/// </summary>
	IEnumerator ove2 () 
	{
		pangle = 1f;
		var tParms = new TweenParams().SetEase(Ease.OutCubic);
			gageUI.transform.DOLocalMove(endpoUi, 0.5f)
				 .SetAs(tParms); 

		DOTween.To(() => trailtime.trailpower,  x => trailtime.trailpower = x, 1.5f, 3f);

		
		hyper = 2f;
		gravityon = 2f;
		returnbuttun.fgi = 1;
		yield return StartCoroutine(move32());
		
	}

	/// <summary>
	/// Each pass measures distance to the planet, feeds the trail gauge, draws the line and sets
	/// the attractor's gravity. Released, gravity is negative; while checkmouse is true it turns
	/// positive and an upward relative force is added. Releasing hands over to move2().
	/// </summary>
	IEnumerator move () 
	{
	sto = 1;
	
var Cp = cameraposition.GetComponent<Camera>();
			// Zooms out to 4.8 over 0.8 s; OnCollisionEnter zooms back to 3.8.
			Cp.DOOrthoSize(4.8f, 0.8f);
	outlineban = 2;
			transform.rotation = Quaternion.identity;
	Singleton<FauxGravityBody>.Instance.Planeteffect();
	resetcolor.enabled = true;
		
		do 
		{

			Singleton<FauxGravityBody>.Instance.planetnull();
		distance = Vector3.Distance(transform.position, FauxGravityBody.planete.position);

		// Holding drains the trail gauge and release recharges it, once
		// startcharecter.timezerocall is 1.
		if(trailtimeclass != null)
		{
			if (checkmouse && startcharecter.timezerocall == 1)
			{
				trailtimeclass.trailtimelimit();
			}
			if (!checkmouse && startcharecter.timezerocall == 1)
			{
				trailtimeclass.trailtimecharge();
			}
		}

			during = 1;
			if (Input.GetMouseButtonDown(0)&& startcharecter.timezerocall == 1) 
			{

				if(trailtimeclass != null)
				{audios.clip = aClip;}
				audios.Play ();
				
			}

		if(tuto1.checktutomoving == 2f)
		{
			rigy.isKinematic = true;
		}
		if(tuto1.checktutomoving == 1f)
		{
			rigy.isKinematic = false;
		}

			// Clears the hold flags past distanceset; mousedeliy may set checkmouse again on its
			// next check while the button stays down.
			if(distance >= distanceset)

			{check = false;
			checkmouse = false;

	
			}
			

			if (sto == 2)
			{
				if (tuto1.linetuto == 1)
				{
				lineren.material = met;
				}
				else if (tuto1.linetuto == 2)
				{
				lineren.material = met2;
				}
			}
			if (sto == 1)
			{
				lineren.material = met;
			}
			
 

			lineren.SetPosition(0, transform.position);
	lineren.SetPosition(1,FauxGravityBody.planete.position);
			// With the default c2 (alpha 0) the line is invisible until holding switches it to c1.
			lineren.startColor = c2;
			lineren.endColor = c2;
		// The texture repeats with distance: withe 10 at distance 2 gives 20 repeats.
		lineren.material.mainTextureScale = new Vector2(withe *distance,1);
		
    		resetcolor.resetcolor ();

    		resetcolor.gravi1 ();

		// Released gravity: at gsped 0 and distance 2 this is -30.5 - 4.8 = -35.3, growing more
		// negative with speed and squared distance.
		gspeed = -30.5f - generater.gsped * 0.8f - distance * distance * 1.2f;
		FauxGravityAttractor.gravity = gspeed;
		// Speed cap: gsped 100 gives 4.9; gsped 130 gives 5.32, above 5.3, so the cap becomes 5.2.
		if(3.5f + generater.gsped * 0.014f <= 5.3f)
		{gsize= 3.5f + generater.gsped * 0.014f;}
		else{gsize= 5.2f;}
		if (rigy.velocity.magnitude >= gsize) 
	{
		rigy.velocity = rigy.velocity.normalized * gsize;
	}
		// A hyper item (check2 set in Update) aims 25 units above the body at the camera's x and
		// hands over to move3.
		if (check2 == true) 
		{
			movey = transform.position.y;


		target = new Vector3 (cameraposition.transform.position.x, movey + 25f, 10f);

		
		
		yield return StartCoroutine(this.move3());

			
		break;
		
		 } 
		 if(deadline.fgn == 2)
			{			
				check = false;
				checkmouse = false;
						
				yield return StartCoroutine(restartp());
				yield break;
			}
		if(checkmouse == true)
		{

		
			 
		 
		lineren.material = met2;

		
			lineren.startColor = c1;
			lineren.endColor = c1;
		lineren.material.mainTextureScale = new Vector2(withe * distance,1);

		mousetime += Time.deltaTime;

			

					// Holding: at gsped 0 and distance 2, gforce = 60 - 20 = 40, so the relative up
					// force is 20.
					gforce = 60f + generater.gsped * 0.4f - distance * 10f;
		rigy.AddRelativeForce (0, gforce/2, 0);

			// Held gravity turns positive: at gsped 0 and distance 2 it is 40 - 3.2 = 36.8.
			FauxGravityAttractor.gravity = 40f + generater.gsped * 1f - distance * distance * 0.8f;
		

		
			if(FauxGravityBody.gravityzon == 2)
			{FauxGravityBody.gra = true;}
			if(FauxGravityBody.gravityzon == 1)
			{FauxGravityBody.gra = false;}
			

			b = 0.7f;
			
			if (Input.GetMouseButtonUp (0)) 
		{
			
			mousetime = 0f;
			
			sigle.restartup = 1;
			
			audios.clip = adClip;
				
				audios.Play ();
			check = false;
			checkmouse = false;
			// This pass waits on move2(), which starts a fresh move(), until that chain ends.
			yield return StartCoroutine(this.move2());
					}

					
							

		
		yield return null;
		}
		else
		{
		yield return null;
		}
		
		}
while(true);
				
	}

	/// <summary>
	/// Other scripts report a death here; move() sees the flag on its next pass and switches to
	/// restartp().
	/// </summary>
	public static void deadd()
	{
		deadline.fgn = 2;
	}

	/// <summary>
	/// Plays bClip once if a swipe is pending (swipe.byper 2) and resets it, waits one frame and
	/// runs a new move().
	/// </summary>
	IEnumerator move2 () 
	{
		check = false; 
		checkmouse = false;
		while(true)
		{
			if(swipe.byper == 2f)
			{

				 
				check = false; 
				checkmouse = false;
				audios.clip = bClip;
				audios.Play ();
				swipe.byper = 1f;
			}
	yield return null;
	yield return StartCoroutine(this.move());
	}
	} 

	/// <summary>
	/// Scales the body to 2, then each frame zeros velocity and moves it 0.2 times timeScale units
	/// toward (0, onemore.y, 10). Within 4 units of that height it shrinks to 0.5 and sets
	/// checkhyper; on arrival it clears hyper state and resumes move().
	/// </summary>
	IEnumerator move32 () 
	{
	menu.restartchack = false;
	hyper = 2f;
	hyperend = false;

	transform.DOScale(new Vector3(2f,2f,2f), 0.3f);
			Singleton<hypereffect>.Instance.hypereffetrestart();
		while(true)
		{
					transform.rotation = Quaternion.identity;
			checkhyper = false;
			checkhyper1 = true;
			rigy.velocity = new Vector3 (0, 0, 0);
					transform.position = Vector3.MoveTowards(transform.position, new Vector3 (0, onemore.y, 10), 0.2f * Time.timeScale);
				checkmouse = false;
		if(this.gameObject.transform.position.y > onemore.y - 4)
			{
				hyperend = true;
					transform.DOScale(new Vector3(0.5f,0.5f,0.5f), 0.3f);
				checkhyper =true;
			}
		if(this.gameObject.transform.position.y == onemore.y)
			{
				checkhyper = false;
				checkhyper1 = false;
				check2 = false;
				hyper = 1f;
				lineren.enabled = enabled;
					yield return StartCoroutine(this.move());
					
			}
			yield return null;
		}
	} 


	/// <summary>
	/// Sets hypercamera to 2 so Update moves the body, records the start height in generater.High
	/// and zeros velocity each frame. hyperend turns true within 6.5 units of target.y and
	/// checkhyper within 4; exact arrival restores normal state, stops any iTween and resumes
	/// move().
	/// </summary>
	IEnumerator move3 () 
	{	
		

		float atime = 0f;

			hypercamera = 2f;

		

		
		Singleton<hypereffect>.Instance.hypereffet();


				generater.High = gameObject.transform.position.y;

			hyperend = false;
			during = 2;
		while(true)
		{
							Time.timeScale = 1f;
			resetcolor.enabled = false;

					float score = sigle.gamepoint;
			checkhyper = false;

			checkhyper1 = true;
			rigy.velocity = new Vector3 (0, 0, 0);

			atime = 9f * Time.deltaTime;

		checkmouse = false;
				
			if(Thisgamep.position.y  > target.y- 6.5f )
			{
				hyperend = true;
			}
			if(Thisgamep.position.y  > target.y - 4 )
			{
				checkhyper =true;
			}
			if(Thisgamep.position.y == target.y)
			{
				checkhyper = false;
				checkhyper1 = false;
				check2 = false;
				hyper = 1f;
				hyperend = true;
				during = 1;
				hypercamera = 1f;
				iTween.Stop(this.gameObject);
					yield return StartCoroutine(this.move());
				yield break;
			}
			yield return null;
		}
	} 

	/// <summary>
	/// Saves the position in onemore, stops the body, sets the death flag for move() and opens the
	/// mission-fail menu. With hyper 1 it also plays the death clip and effect and moves the body
	/// to (0,7.7,10); with hyper 2 only the rotation resets.
	/// </summary>
	public void missiongageout(float gage)
{

	sliderclass.healthBarSlider.value = 0;
						onemore = this.gameObject.transform.position;
						FauxGravityBody.gra = false;
      				 GetComponent<Rigidbody>().velocity = new Vector3 (0f, 0f, 0f);
	  				generater.High = 8;
						deadline.fgn = 2;
					
						pangle = 2;

						Singleton<menu>.Instance.missionfail();

						endposition = transform.position;

						item.iphy = 0;
							resetcolor.enabled = false;
						if (hyper == 1)
						{
							gravityon = 1;
							b =0;

							lineren.enabled = false;
							audios.clip = deadClip;
							audios.Play ();
							Singleton<endeffect>.Instance.endss();


							returnbuttun.fgg = 1;

							transform.position = new Vector3 (0, 7.7f, 10f);
							transform.rotation = Quaternion.identity;
						}

						if (hyper == 2)
						{
							transform.rotation = Quaternion.identity;
						}




}


		/// <summary>
		/// Objects tagged line trigger passclass.effectpoint.
		/// </summary>
		void OnTriggerEnter (Collider other) 
		{
		if(other.gameObject.CompareTag("line"))
		{
		passclass.effectpoint ();
		}

		
		}



		void OnCollisionEnter(Collision other) 
		{

		var Cp = cameraposition.GetComponent<Camera>();
			// Any collision zooms back to 3.8; the tag then picks the outcome.
			Cp.DOOrthoSize(3.8f, 1f);
		if (other.gameObject.CompareTag("danger"))

		{

		subgenerater.vertexposion.Clear();

		
		// Saved so a continue can fly back to this height.
		onemore = this.gameObject.transform.position;

		subgenerater.vertexposion.Clear();
		
		
		pangle = 2;

		var tParms = new TweenParams().SetEase(Ease.OutCubic);
			gageUI.transform.DOLocalMove(StartpoUi, 3f)
				 .SetAs(tParms); 

			// A pending continue shows the rewarded ad and is consumed, saved as 1 under adreward.
			if(onemorerestartad.onemorerestartposition == 2)
			{
				Singleton<rewardads>.Instance.ShowRewardedAd();
				onemorerestartad.onemorerestartposition = 1;
				PlayerPrefs.SetInt("adreward", onemorerestartad.onemorerestartposition);
			}
		
		
				
				Singleton<menu>.Instance.deadmenu();

				
				endposition = transform.position;

						item.iphy = 0;
						resetcolor.enabled = false;
				if (hyper == 1)
				{
					gravityon = 1;
					b =0;

					lineren.enabled = false;
					audios.clip = deadClip;
					audios.Play ();
					Singleton<endeffect>.Instance.endss();

	
					returnbuttun.fgg = 1;
					transform.position = new Vector3 (0, 7.7f, 10f);
					transform.rotation = Quaternion.identity;
				}

				if (hyper == 2)
				{
					transform.rotation = Quaternion.identity;
				}
				
				


		
							
		}

		

		
		// Same reset as missiongageout, but onemore and velocity stay unchanged and no end effect
		// plays.
		if (other.gameObject.CompareTag ("missionfalse")) 
		
		{
			

			sliderclass.healthBarSlider.value = 0;
			

	  				generater.High = 8;
						deadline.fgn = 2;
						pangle = 2;

						Singleton<menu>.Instance.missionfail();

						endposition = transform.position;

						item.iphy = 0;
							resetcolor.enabled = false;
						if (hyper == 1)
						{
							gravityon = 1;
							b =0;

							lineren.enabled = false;
							audios.clip = deadClip;
							audios.Play ();


							returnbuttun.fgg = 1;
							transform.position = new Vector3 (0, 7.7f, 10f);
							transform.rotation = Quaternion.identity;
						}

						if (hyper == 2)
						{
							transform.rotation = Quaternion.identity;
						}


		}


		// Same as missionfalse without opening a menu.
		if (other.gameObject.tag == ("goal")) 
		
		{
			
			sliderclass.healthBarSlider.value = 0;
						

	  				generater.High = 8;
						deadline.fgn = 2;
						pangle = 2;

						endposition = transform.position;

						item.iphy = 0;
							resetcolor.enabled = false;
						if (hyper == 1)
						{
							gravityon = 1;
							b =0;

							lineren.enabled = false;
							audios.clip = deadClip;
							audios.Play ();

							returnbuttun.fgg = 1;
							transform.position = new Vector3 (0, 7.7f, 10f);
							transform.rotation = Quaternion.identity;
						}

						if (hyper == 2)
						{
							transform.rotation = Quaternion.identity;
						}
						
				
		
							
	}





		
		}
	 public static float d = 0.85f;
}
