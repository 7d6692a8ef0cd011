// i-mobile 広告SDK（Unityプラグイン）の代役（stand-in）：広告は出さず、出す・隠すたびに1行表示する。
// スクリプトが呼ぶメンバーだけ。
using System;
using System.Collections.Generic;

public class IMobileSdkAdsUnityPlugin
{
	public enum AdType { Banner }
	public enum AdAlignPosition { Center }
	public enum AdValignPosition { Top, Bottom }

	private static int lastViewId;
	private static Dictionary<int, string> views = new Dictionary<int, string>();
	private static Dictionary<int, bool> visibles = new Dictionary<int, bool>();

	// 登録・準備：広告サーバーはないので何もしない
	public static void registerInline(string publisherId, string mediaId, string spotId)
	{
	}

	public static void registerFullScreen(string publisherId, string mediaId, string spotId)
	{
	}

	public static void addObserver(string gameObjectName)
	{
	}

	public static void start(string spotId)
	{
	}

	// バナーを出して、新しいビューIDを返す
	public static int show(string spotId, AdType adType, AdAlignPosition align, AdValignPosition valign)
	{
		lastViewId++;
		views[lastViewId] = adType + " " + lastViewId + " (" + valign + ")";
		visibles[lastViewId] = false;
		setVisibility(lastViewId, true);
		return lastViewId;
	}

	// 全画面広告（インタースティシャル）
	public static void show(string spotId)
	{
		Console.WriteLine("[i-mobile] interstitial shown");
	}

	public static void setVisibility(int viewId, bool visible)
	{
		bool last;
		if( visibles.TryGetValue(viewId, out last) && last != visible ) {
			visibles[viewId] = visible;
			Console.WriteLine("[i-mobile] " + views[viewId] + (visible ? " shown" : " hidden"));
		}
	}
}
