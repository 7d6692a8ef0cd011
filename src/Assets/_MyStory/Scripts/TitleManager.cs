/*
 * Runs the title scene. Awake registers, starts and shows two banner ads, one at the top and one
 * at the bottom, and keeps their view ids in static fields that the other scenes use to toggle the
 * bottom banner. The start button stores the chosen mode in startMode, hides the bottom banner and
 * loads the game scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// i-mobile広告挿入用
using UnityEngine.EventSystems;

public class TitleManager : MonoBehaviour
{
	// imobile広告用
	private const string IMOBILE_BANNER_PID = "YOUR_IMOBILE_PUBLISHER_ID";
	private const string IMOBILE_BANNER_MID = "YOUR_IMOBILE_MEDIA_ID";
	private const string IMOBILE_BANNER_SID = "YOUR_IMOBILE_BANNER_SPOT_ID";
	private const string IMOBILE_UNDER_BANNER_PID = "YOUR_IMOBILE_PUBLISHER_ID";
	private const string IMOBILE_UNDER_BANNER_MID = "YOUR_IMOBILE_MEDIA_ID";
	private const string IMOBILE_UNDER_BANNER_SID = "YOUR_IMOBILE_UNDER_BANNER_SPOT_ID";
	
	/// <summary>
	/// These are static, so they survive scene loads. GameManager and ClearManager read
	/// adUnderBannerViewId to change its visibility.
	/// </summary>
	public static int adBannerViewId;
	public static int adUnderBannerViewId;

	/// <summary>
	/// 1 means a new game and 2 means continue; GameManager.Start reads this value. If the title
	/// scene never ran, it stays 0, and neither start branch runs.
	/// </summary>
	public static int startMode;

    // Use this for initialization
    void Start()
    {
	}
	
	void Awake()
	{
		IMobileSdkAdsUnityPlugin.registerInline (IMOBILE_BANNER_PID, IMOBILE_BANNER_MID, IMOBILE_BANNER_SID);
		IMobileSdkAdsUnityPlugin.start (IMOBILE_BANNER_SID);
		adBannerViewId = IMobileSdkAdsUnityPlugin.show (IMOBILE_BANNER_SID,
			IMobileSdkAdsUnityPlugin.AdType.Banner,
			IMobileSdkAdsUnityPlugin.AdAlignPosition.Center,
			IMobileSdkAdsUnityPlugin.AdValignPosition.Top);

		IMobileSdkAdsUnityPlugin.registerInline (IMOBILE_UNDER_BANNER_PID, IMOBILE_UNDER_BANNER_MID, IMOBILE_UNDER_BANNER_SID);
		IMobileSdkAdsUnityPlugin.start (IMOBILE_UNDER_BANNER_SID);
		adUnderBannerViewId = IMobileSdkAdsUnityPlugin.show (IMOBILE_UNDER_BANNER_SID,
			IMobileSdkAdsUnityPlugin.AdType.Banner,
			IMobileSdkAdsUnityPlugin.AdAlignPosition.Center,
			IMobileSdkAdsUnityPlugin.AdValignPosition.Bottom);
	}
	
	// Update is called once per frame
	void Update()
    {
	}

    // はじめから／続きからを選択
    public void PushStartButton(int iStartMode)
    {
		startMode = iStartMode;
		IMobileSdkAdsUnityPlugin.setVisibility( TitleManager.adUnderBannerViewId, false );
        SceneManager.LoadScene("GameScene");
    }

}
