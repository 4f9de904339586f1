/*
 * Only holds fields for an offset and objects; it defines no methods.
 */
using UnityEngine;
using DG;
using DG.Tweening;


public class linemove : MonoBehaviour {

	public float offsety;
	private Transform hhh;
	public GameObject dead;
	private Vector3 h;

}
