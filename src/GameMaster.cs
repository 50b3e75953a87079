/*
 * Starts a level from menu buttons: each public handler stores a fixed level number in the static
 * LevelNo and then runs the LoadLevel coroutine. LoadLevel clears the ad slots, shows the loading
 * panel with a native ad, waits, shows an interstitial and loads scene "1". LevelNo is the only
 * state handed to the next scene, where MasterChild reads it to pick the time limit, the spawn
 * point and which unlock key to set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameMaster: MonoBehaviour
{
	/// <summary>
	/// Static, so it survives the scene load. The numbering is four groups of six: JLevel 1–6,
	/// DLevel 7–12, MLevel 13–18 and SLevel 19–24, so for example DLevel3 gives 9.
	/// </summary>
	public static int LevelNo;
	public GameObject LoadingPanel;
	// Use this for initialization
	void Start ()
	{
		// Hidden at start; only LoadLevel turns it back on.
		LoadingPanel.SetActive (false);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void JLevel1(){
		LevelNo = 1;
		StartCoroutine (LoadLevel ());
	}
	public void JLevel2(){
		LevelNo = 2;
		StartCoroutine (LoadLevel ());
	}
	public void JLevel3(){
		LevelNo = 3;
		StartCoroutine (LoadLevel ());
	}
	public void JLevel4(){
		LevelNo = 4;
		StartCoroutine (LoadLevel ());
	}
	public void JLevel5(){
		LevelNo = 5;
		StartCoroutine (LoadLevel ());
	}
	public void JLevel6(){
		LevelNo = 6;
		StartCoroutine (LoadLevel ());
	}
	public void DLevel1(){
		LevelNo = 7;
		StartCoroutine (LoadLevel ());
	}
	public void DLevel2(){
		LevelNo = 8;
		StartCoroutine (LoadLevel ());
	}
	public void DLevel3(){
		LevelNo = 9;
		StartCoroutine (LoadLevel ());
	}
	public void DLevel4(){
		LevelNo = 10;
		StartCoroutine (LoadLevel ());
	}
	public void DLevel5(){
		LevelNo = 11;
		StartCoroutine (LoadLevel ());
	}
	public void DLevel6(){
		LevelNo = 12;
		StartCoroutine (LoadLevel ());
	}
	public void MLevel1(){
		LevelNo = 13;
		StartCoroutine (LoadLevel ());
	}
	public void MLevel2(){
		LevelNo = 14;
		StartCoroutine (LoadLevel ());
	}
	public void MLevel3(){
		LevelNo = 15;
		StartCoroutine (LoadLevel ());
	}
	public void MLevel4(){
		LevelNo = 16;
		StartCoroutine (LoadLevel ());
	}
	public void MLevel5(){
		LevelNo = 17;
		StartCoroutine (LoadLevel ());
	}
	public void MLevel6(){
		LevelNo = 18;
		StartCoroutine (LoadLevel ());
	}
	public void SLevel1(){
		LevelNo = 19;
		StartCoroutine (LoadLevel ());
	}
	public void SLevel2(){
		LevelNo = 20;
		StartCoroutine (LoadLevel ());
	}
	public void SLevel3(){
		LevelNo = 21;
		StartCoroutine (LoadLevel ());
	}
	public void SLevel4(){
		LevelNo = 22;
		StartCoroutine (LoadLevel ());
	}
	public void SLevel5(){
		LevelNo = 23;
		StartCoroutine (LoadLevel ());
	}
	public void SLevel6(){
		LevelNo = 24;
		StartCoroutine (LoadLevel ());
	}
	/// <summary>
	/// Takes about five seconds in total: four with the native ad shown over the loading panel,
	/// then one more after the interstitial call before the scene switch.
	/// </summary>
	IEnumerator LoadLevel()
	{
		admob.Admob.Instance().removeNativeBanner("Native1");
		admob.Admob.Instance().removeNativeBanner("Native2");
		admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native4");
		admob.Admob.Instance().removeBanner("Banner1");
		admob.Admob.Instance().removeBanner("Banner2");
		LoadingPanel.SetActive (true);
		admob.Admob.Instance ().showNativeBannerRelative ( new admob.AdSize (480, 250),admob.AdPosition.TOP_CENTER, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/NATIVE_LOADING_UNIT_ID","Native4");
		yield return new WaitForSeconds(4);
		AdsManager.Instance.ShowInterstitial();
		yield return new WaitForSeconds(1);
		Application.LoadLevel ("1");
		
	}
}
