/*
 * Runs when the clear scene opens. Awake shows the bottom banner again, using the view id that
 * TitleManager stored. It then registers, observes and starts a full-screen ad, and shows it on
 * about 30% of visits. The title button hides that banner before it loads the title scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// i-mobile広告挿入用
using UnityEngine.EventSystems;
using System;

public class ClearManager : MonoBehaviour
{
	// imobile広告用
	private const string IMOBILE_INTERSTITIAL_PID = "YOUR_IMOBILE_PUBLISHER_ID";
	private const string IMOBILE_INTERSTITIAL_MID = "YOUR_IMOBILE_MEDIA_ID";
	private const string IMOBILE_INTERSTITIAL_SID = "YOUR_IMOBILE_INTERSTITIAL_SPOT_ID";

    // Use this for initialization
    void Start()
    {
		
	}
	
	// Update is called once per frame
	void Update()
    {
		
	}
	
	private void Awake()
	{
		// BannerのSIDは別名だと新規で広告表示の準備を始めてしまうのでもとのシーンに戻る
		IMobileSdkAdsUnityPlugin.setVisibility( TitleManager.adUnderBannerViewId, true );

		IMobileSdkAdsUnityPlugin.registerFullScreen (IMOBILE_INTERSTITIAL_PID, IMOBILE_INTERSTITIAL_MID, IMOBILE_INTERSTITIAL_SID);
		IMobileSdkAdsUnityPlugin.addObserver (gameObject.name);
		IMobileSdkAdsUnityPlugin.start (IMOBILE_INTERSTITIAL_SID);
		
		// With integer arguments, Range(0, 100) returns 0 to 99, so 30 of the 100 values (0 to 29)
		// pass the check below and show the ad.
		int percent = UnityEngine.Random.Range(0, 100);
		if( percent < 30 ) {
			IMobileSdkAdsUnityPlugin.show (IMOBILE_INTERSTITIAL_SID);
		}
	}
	
    public void PushTitleButton()
    {
		IMobileSdkAdsUnityPlugin.setVisibility( TitleManager.adUnderBannerViewId, false );
		
        SceneManager.LoadScene("TitleScene");
    }
}
