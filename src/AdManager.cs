using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour {
	private const string AndroidID = "YOUR_UNITY_ADS_GAME_ID";
	private const string iOSID = "YOUR_UNITY_ADS_GAME_ID";

	public static string GameId {
		get {
			#if UNITY_IOS
			return iOSID;
			#endif
			return AndroidID;
		}
	}

	public static AdManager Instance { get; private set; }

	public static bool IsInitialized { get; private set; }

	public static bool AdIsReady
	{
		get
		{
			return Advertisement.IsReady("rewardedVideo");
		}
	}

	public static bool AdsInitialized {
		get {
			return Advertisement.isInitialized;
		}
	}

    public static bool ForPayDay;
    public static AdPlacement Placement;


	private Action positiveCallback;
	private Action negativeCallback;

	void Awake()
	{
		if (Instance != null && Instance != this) 
		{
			Destroy (Instance.gameObject);
		}

		Instance = this; 
		DontDestroyOnLoad(this.gameObject);

		if (!Advertisement.isInitialized) Initialize();
	}

	void Start () {
	}


	public static bool AdIsProcessed { get; private set; }
	public static bool CachedAdShown;

	public void ShowAd(Action onShow = null, Action successCallback = null, Action failCallback = null)
	{
		positiveCallback = successCallback;
		negativeCallback = failCallback;
		
		if (Advertisement.IsReady("rewardedVideo") && (ConnectionUtil.ConnectedToInternet || !CachedAdShown))
		{
			if (onShow != null) onShow();

			var options = new ShowOptions { resultCallback = HandleShowResult };

			AdIsProcessed = true;

		    if (!ConnectionUtil.ConnectedToInternet) CachedAdShown = true;

            FarmEvent.LogAdStarted(Placement);
			Advertisement.Show("rewardedVideo", options);			
		}
		else
		{
		    if (!ConnectionUtil.ConnectedAndReady)
		    {
		        PopupManager.Instance.ShowPopup(PopupType.NotConnected, true, false, new object[0]);
		    }
            else if (Advertisement.GetPlacementState() == PlacementState.NoFill ||
                     Advertisement.GetPlacementState() == PlacementState.Waiting ||
                     Advertisement.GetPlacementState() == PlacementState.NotAvailable)
		    {
                PopupManager.Instance.ShowPopup(PopupType.NoAds, true, false, new object[0]);
            }

            if (negativeCallback != null) negativeCallback();
            if (ForPayDay)
		    {
                GameManager.Instance.ClearFarmers();
		    }

		    negativeCallback = null;
		    positiveCallback = null;
		    ForPayDay = false;
        }
	}
	
	public void Initialize()
	{
		Advertisement.Initialize(GameId, false);
	}

	private void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			FarmEvent.LogAdFinished(Placement);

			if (positiveCallback != null) positiveCallback();

            if (ForPayDay)
            {
                PlayerData.Instance.PayDayCounter = 60*60*24*7;
                PopupManager.Instance.ShowPopup(PopupType.PayDayPostPopup, true, true, null);
            }
            break;
		case ShowResult.Skipped:
			FarmEvent.LogAdSkipped(Placement);

            if (negativeCallback != null) negativeCallback();
            if (ForPayDay)
            {
                GameManager.Instance.ClearFarmers();
            }

            PopupManager.Instance.ShowPopup(PopupType.SkippedAds, true, false, new object[0]);
			break;
		case ShowResult.Failed:
			if (negativeCallback != null) negativeCallback();
            if (ForPayDay)
            {
                GameManager.Instance.ClearFarmers();
            }

            PopupManager.Instance.ShowPopup(PopupType.FailedAds, true, false, new object[0]);
			break;
		}

		positiveCallback = null;
		negativeCallback = null;

		AdIsProcessed = false;
	    ForPayDay = false;
	}
}
