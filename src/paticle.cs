/*
 * Drives the tail particle from mouse input. While the button is held and controlv3.checkmouse is
 * true, it emits 300 per second at start speed 2. When checkmouse turns false, a subscription
 * tweens faa back to mratepaticle over 0.2 s. With the button up, Update applies the idle
 * lifetime, rate and speed, each a base value plus a saved static offset.
 */
using UnityEngine;
using DG;
using DG.Tweening;
using UniRx;
using UniRx.Triggers;
using System;


public class paticle : MonoBehaviour {
public GameObject paticler;
	public float lifetime;
	public float mrate;
	public float rota;
	public float sspid;
	private float faa;
	public static float mratep;
	float lifetimepaticle;
	ParticleSystem taleparticle;
	float mratepaticle;
	float sspidpaticle;
	public static float lifetimep;
	public static float sspidin;
	// Use this for initialization
	void Start () {
		faa = mratepaticle;
		// Fires once each time checkmouse changes to false, not on every frame it stays false.
		this.UpdateAsObservable ()
			.Select (_ => controlv3.checkmouse)
			.DistinctUntilChanged ()
			.Where(_ => !controlv3.checkmouse)
			.Subscribe (_ => {
				DOTween.To(() => faa, x => faa = x, mratepaticle, 0.2f);}
			);

		taleparticle = paticler.GetComponent<ParticleSystem> ();
		// A missing key falls back to the current static value; the statics are then replaced with
		// what was read.
		float savedlifetime = PlayerPrefs.GetFloat ("tailtime", lifetimep);
		float savedrate = PlayerPrefs.GetFloat ("tailmit", mratep);
		float savedspeed = PlayerPrefs.GetFloat ("taillong", sspidin);

		// These base values are set in code on every Start, so they override inspector values.
		lifetime = 0.95f;
		mrate = 20f;
		sspid = 0.8f;
		lifetimep = savedlifetime;
		mratep = savedrate;
		sspidin = savedspeed;
	}


	
	// Update is called once per frame
	void Update () {
		var mainp = taleparticle.main;
		var emitp = taleparticle.emission;
		// On the release frame, the rate returns to faa, which may still be mid-tween.
		if (Input.GetMouseButtonUp (0)) {
			emitp.rateOverTime = faa;
		}
		if (Input.GetMouseButton (0)) {
			if (controlv3.checkmouse) {
				mainp.startSpeed = 2f;
				faa = 300f;
				emitp.rateOverTime = 300f;
			}else{
				emitp.rateOverTime = faa;
			}
		}
		else {
			// This applies the values computed on the previous frame before recomputing them, so a
			// change shows one frame later.
			mainp.startLifetime = lifetimepaticle;
			emitp.rateOverTime = faa;
			mainp.startSpeed = sspidpaticle;
			// When mratep is within 0 to 20, the saved offsets are added to the bases: mratep 5
			// gives rate 25. Outside that range the fixed values are lifetime 1.45, rate 40 and
			// speed 1.3.
			if (mratep >= 0f && mratep <= 20f) {
				lifetimepaticle = lifetime + lifetimep;
				mratepaticle = mrate +mratep;
				sspidpaticle = sspid +sspidin;
			} else {
				lifetimepaticle = lifetime +0.5f;
				mratepaticle = mrate +20f;
				sspidpaticle = 1.3f;
			}
			
		}



	}

	public void particletale(){
	}
}
