/*
 * Runs the player's hyper-mode visuals and bonus points. hypereffet starts two coroutines
 * together: Hyperef grows the player and its trail, then hands off to Hyperef2, which waits for
 * controlv3.hyperend before shrinking the player and hiding the effects. Hyperscore adds points on
 * a timer. hypereffetrestart runs the same sequence without resizing the player. The shared
 * counters i, i2 and i3 carry each phase's progress from frame to frame.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class hypereffect : Singleton<hypereffect> {

	/// <summary>
	/// Number of gamepoint increments Hyperscore gives; one point is still given when this is 0 or
	/// less.
	/// </summary>
	public int scorelimitp;
	public float scoredelay;

	float tr;
	/// <summary>
	/// Static and reset to 0 in Start; holds the latest scale factor from the grow and shrink
	/// phases.
	/// </summary>
	public static float tr2;
	/// <summary>
	/// Progress of the main phase, shared by Hyperef and Hyperefrstart, and reset to 0 when that
	/// phase ends.
	/// </summary>
	float i=0f;
	float tr3;
	float tr4;
	float tr5;
	float tr6;
	float i2=0f;

	float i3=0f;


	public GameObject playersize;
	public GameObject playersizetrail;
	public GameObject effecthy;

	private ParticleSystem ps;
	private ParticleSystem ps1;

	int a;

	TrailRenderer pstrail;

	// Use this for initialization
	void Start () {
		effecthy.SetActive(false);

		ps = GetComponent<ParticleSystem>();

		a = (int)path.cchack;

		pstrail = playersizetrail.GetComponent<TrailRenderer> ();
		pstrail.startColor = FauxGravityBody.colorseting;
		playersizetrail.SetActive(false);
		i=0f;
		tr2 = 0f;

	}


	public void hypereffet(){


		StartCoroutine (Hyperef());

		StartCoroutine (Hyperscore());
	}

	public void hypereffetrestart(){
		StartCoroutine (Hyperefrstart ());

	}

	IEnumerator Hyperefrstart(){
		playersizetrail.SetActive(true);
		pstrail = playersizetrail.GetComponent<TrailRenderer> ();
		pstrail.startColor = FauxGravityBody.colorseting;
		pstrail.endColor = FauxGravityBody.colorseting;

		ParticleSystem.TrailModule trails = ps.trails;
		ParticleSystem.InheritVelocityModule Ienhert = ps.inheritVelocity;
		Renderer render = ps.GetComponent<Renderer>();
		a = (int)path.cchack;
		i3=0f;

		trails.enabled = true;





		while (true) {
			if (i <= 1) {

				// At 30.1/60 per second, i passes 1 after about two seconds.
				i += Time.deltaTime * 30.1f / 60f;

				// Both ends are 0, so the trail lifetime and the velocity curve minimum stay at 0.
				tr = Mathf.Lerp(0.0f, 0.0f, i);
				Ienhert.curve = new ParticleSystem.MinMaxCurve (tr, 1.0f);
				trails.lifetime = tr;
			}

			if (i > 1) {
				i=0f;
				i2=0f;

				trails.enabled = true;


				yield return StartCoroutine(Hyperef2restart());
				yield break;

			}

			if (i2 <= 1) {

				// At 140/60 per second, i2 reaches 1 in about 0.43 s, which widens the trail from
				// 0.01 to 1.0.
				i2 += Time.deltaTime *140f/ 60f;

				tr2 = Mathf.Lerp(0.5f, 3.0f, i2);
				tr3 = Mathf.Lerp(0.01f, 1.0f, i2);

				pstrail.startWidth=tr3;

			}

			yield return null;
		}


	}

	IEnumerator Hyperef2restart(){
		i3=0f;
		while (true) {
			if (controlv3.hyperend) {
				if (i3 <= 1) {

					// Finishes in about 0.15 s; the trail is hidden from the first frame after
					// hyperend.
					i3 += Time.deltaTime * 400.0f / 60f;

					playersizetrail.SetActive(false);
				}

				if (i3 > 1) {
					playersizetrail.SetActive(false);
					i3 = 0f;
					effecthy.SetActive(false);

					yield break;
				}
			}

			yield return null;
		}

	}

	IEnumerator Hyperscore(){
		int scorelimit = 0;
		while (true)
			
		{

			// The first point comes at once, then one more every scoredelay seconds; with
			// scorelimitp 5 that gives five points over four waits.
			sigle.gamepoint++;
			scorelimit++;

			if (scorelimit>=scorelimitp)
			{
				yield break;
			}

			yield return new WaitForSeconds(scoredelay);

		}
	}

	IEnumerator Hyperef() {


		playersizetrail.SetActive(true);
		pstrail = playersizetrail.GetComponent<TrailRenderer> ();
		pstrail.startColor = FauxGravityBody.colorseting;
		pstrail.endColor = FauxGravityBody.colorseting;


		a = (int)path.cchack;
		i3 = 0f;


		ParticleSystem.EmissionModule em = ps.emission;
		effecthy.SetActive(true);
		ParticleSystem.TrailModule trails = ps.trails;
		ParticleSystem.InheritVelocityModule Ienhert = ps.inheritVelocity;
		Renderer render = ps.GetComponent<Renderer>();

		trails.enabled = true;

		ParticleSystem.MainModule settings = effecthy.GetComponent<ParticleSystem> ().main;
		// The alpha is drawn at random between 0.3 and 0.5 on each start.
		Color colorhyper = new Color (FauxGravityBody.colorseting.r,FauxGravityBody.colorseting.g,FauxGravityBody.colorseting.b,Random.Range(0.3f, 0.5f));
		settings.startColor = colorhyper;
		trails.colorOverLifetime = FauxGravityBody.colorseting;


		while (true) {
			if (i <= 1) {
				i += Time.deltaTime * 23.1f / 60f;

				tr = Mathf.Lerp(0.0f, 0.0f, i);

				Ienhert.curve = new ParticleSystem.MinMaxCurve (tr, 1.0f);
				trails.lifetime = tr;

			}

			if (i > 1) {
				i=0f;
				i2=0f;

				// Waits for Hyperef2, so this coroutine ends only after the shrink phase.
				yield return StartCoroutine(Hyperef2());
				yield break;
			}

			if (i2 <= 1) {

				i2 += Time.deltaTime * 140f / 60f;

				tr2 = Mathf.Lerp(0.5f, 3.0f, i2);
				tr3 = Mathf.Lerp(0.01f, 1.600f, i2);
				pstrail.startWidth=tr3;
				// The scale grows from 0.5 to 3 as i2 goes from 0 to 1; Lerp clamps any overshoot.
				playersize.transform.localScale=new Vector3(tr2, tr2, tr2);




			}

			yield return null;
		}

	}

	IEnumerator Hyperef2() {
		i3=0f;
		while (true) {
			if (controlv3.hyperend) {
				if (i3 <= 1) {

					i3 += Time.deltaTime * 550.0f / 60f;

					// Shrinks from 2.0 to 0.5 in about 0.11 s, because i3 rises by 550/60 per
					// second.
					tr2 = Mathf.Lerp(2.0f, 0.5f, i3);
					playersize.transform.localScale=new Vector3(tr2, tr2, tr2);
					playersizetrail.SetActive(false);

				}

				if (i3 > 1) {
					playersizetrail.SetActive(false);
					i3 = 0f;
					effecthy.SetActive(false);

					yield break;
				}





			}

			yield return null;
		}

	}

}
