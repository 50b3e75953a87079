/*
 * Drives a gun showcase carousel in which GunNo selects one of five guns and Next and Prev step it
 * with wraparound. Every frame, Update plays the selected gun's TweenScale and its description's
 * TweenPosition forward, and plays the neighbouring ones in reverse. All ten object references are
 * looked up by scene name once in Start, so Update depends on Start having found every one of
 * them.
 */
using UnityEngine;

public class GunStoreManager: MonoBehaviour
{
	GameObject M24;
	GameObject M24_Semi;
	GameObject Sniper;
	GameObject Awp;
	GameObject Futuristic;

	GameObject Des1;
	GameObject Des2;
	GameObject Des3;
	GameObject Des4;
	GameObject Des5;

	/// <summary>
	/// Kept within 1 to 5 by Next and Prev; if any other value is set from outside, Update matches
	/// no branch and plays no tweens.
	/// </summary>
	public int GunNo;
	
	// Use this for initialization
	void Start ()
	{
		GunNo = 1;

		M24 = GameObject.Find("M24");
		M24_Semi = GameObject.Find ("M24_Semi");
		Sniper = GameObject.Find ("Sniper");
		Awp = GameObject.Find ("awp");
		Futuristic = GameObject.Find ("futuristic");

		Des1 = GameObject.Find ("M24Des");
		Des2 = GameObject.Find ("M24_SemiDes");
		Des3 = GameObject.Find ("SniperDes");
		Des4 = GameObject.Find ("AwpDes");
		Des5 = GameObject.Find ("FutusDes");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Tweens are replayed every frame. Since each selection is reached by one step, branches 2
		// to 5 reverse only the two ring neighbours, for example guns 2 and 4 when GunNo is 3,
		// while branch 1 reverses all four other guns.
		if (GunNo == 1) {
			Futuristic.GetComponent<TweenScale> ().PlayReverse ();
			M24.GetComponent<TweenScale> ().PlayForward ();

			M24_Semi.GetComponent<TweenScale> ().PlayReverse ();
			Sniper.GetComponent<TweenScale> ().PlayReverse ();
			Awp.GetComponent<TweenScale> ().PlayReverse ();


			Des1.GetComponent<TweenPosition> ().PlayForward ();
			Des2.GetComponent<TweenPosition> ().PlayReverse ();
			Des3.GetComponent<TweenPosition> ().PlayReverse ();
			Des4.GetComponent<TweenPosition> ().PlayReverse ();
			Des5.GetComponent<TweenPosition> ().PlayReverse ();


		} else if (GunNo == 2) {
			M24.GetComponent<TweenScale> ().PlayReverse ();
			M24_Semi.GetComponent<TweenScale> ().PlayForward ();
			Sniper.GetComponent<TweenScale> ().PlayReverse ();

			Des2.GetComponent<TweenPosition> ().PlayForward ();
			Des1.GetComponent<TweenPosition> ().PlayReverse ();
			Des3.GetComponent<TweenPosition> ().PlayReverse ();
	
		} else if (GunNo == 3) {
			M24_Semi.GetComponent<TweenScale> ().PlayReverse ();
			Sniper.GetComponent<TweenScale> ().PlayForward ();
			Awp.GetComponent<TweenScale> ().PlayReverse ();

			Des3.GetComponent<TweenPosition> ().PlayForward ();
			Des2.GetComponent<TweenPosition> ().PlayReverse ();
			Des4.GetComponent<TweenPosition> ().PlayReverse ();


		} else if (GunNo == 4) {
			Des4.GetComponent<TweenPosition> ().PlayForward ();
			Des3.GetComponent<TweenPosition> ().PlayReverse ();
			Des5.GetComponent<TweenPosition> ().PlayReverse ();

			Futuristic.GetComponent<TweenScale> ().PlayReverse ();
			Awp.GetComponent<TweenScale> ().PlayForward ();
			Sniper.GetComponent<TweenScale> ().PlayReverse ();


		} else if(GunNo == 5) {
			Des4.GetComponent<TweenPosition> ().PlayReverse ();
			Des5.GetComponent<TweenPosition> ().PlayForward ();
			Des1.GetComponent<TweenPosition> ().PlayReverse ();

			Awp.GetComponent<TweenScale> ().PlayReverse ();
			Futuristic.GetComponent<TweenScale> ().PlayForward ();
			M24.GetComponent<TweenScale> ().PlayReverse ();
		}
	}
	public void Next(){
		GunNo++;
		// Wraps 6 back to 1, so Next from the last gun shows the first.
		if (GunNo > 5) {
				GunNo = 1;
		}
	}
	public void Prev(){
		GunNo--;
		// Wraps 0 up to 5, so Prev from the first gun shows the last.
		if (GunNo < 1) {
				GunNo = 5;
		}
	}
	public void BackMenu(){
		// Loads build index 0.
		Application.LoadLevel (0);
	}
}
