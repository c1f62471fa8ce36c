/*
 * Shows a banner advert at the top of the screen, driven by the shared flag
 * SeaEmpire3Engine.requestToShowAdvert. Update polls the flag every frame. A value of 1 builds and
 * loads a banner and moves the flag to 2. A successful load then shows the banner and sets 3. The
 * banner object is kept on SeaEmpire3Engine.bannerView, so other code can reach it, and the
 * remaining handlers only log events.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;

public class GoogleMobileAdsClass : MonoBehaviour {
    private static string outputMessage = string.Empty;

    public static string OutputMessage {
        set { outputMessage = value; }
    }

	private void Update()
	{
		// Moving the flag straight to 2 stops the next frame from starting a second banner request
		// while this one loads.
		if( SeaEmpire3Engine.requestToShowAdvert == 1)
		{
			RequestBanner();
			SeaEmpire3Engine.requestToShowAdvert = 2;
		}
		
		// This test covers both 2 (loading) and 3 (shown). When no game is running (currentGameId
		// -1), the banner is hidden and the flag is cleared, so a later 1 starts over.
		if( SeaEmpire3Engine.requestToShowAdvert >= 2)
		{
			if( SeaEmpire3Engine.currentGameId == -1)
			{
				SeaEmpire3Engine.bannerView.Hide();
				SeaEmpire3Engine.requestToShowAdvert = 0;
			}
		}
	}

	private void RequestBanner()
    {
		// Only one banner exists at a time, because the shared field is overwritten below.
		string AD_UNIT_ID_BANNER = "YOUR_AD_UNIT_ID";
		// The banner of an earlier game is released before the new one is made.
		if (SeaEmpire3Engine.bannerView != null)
		{
			SeaEmpire3Engine.bannerView.Destroy();
		}
        // Create a banner at the top of the screen.
        SeaEmpire3Engine.bannerView = new BannerView(AD_UNIT_ID_BANNER, AdSize.Banner, AdPosition.Top);
        // Register for ad events.
        SeaEmpire3Engine.bannerView.AdLoaded += HandleAdLoaded;
        SeaEmpire3Engine.bannerView.AdFailedToLoad += HandleAdFailedToLoad;
        SeaEmpire3Engine.bannerView.AdOpened += HandleAdOpened;
        SeaEmpire3Engine.bannerView.AdClosing += HandleAdClosing;
        SeaEmpire3Engine.bannerView.AdClosed += HandleAdClosed;
        SeaEmpire3Engine.bannerView.AdLeftApplication += HandleAdLeftApplication;
        // Load a banner ad.
        SeaEmpire3Engine.bannerView.LoadAd(createAdRequest());

    }

    // Returns an ad request with custom ad targeting.
    private AdRequest createAdRequest()
    {
        // Every load sends these same fixed targeting and test-device settings.
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }
    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received.");
        // Show is called only after a load succeeds. A failed load leaves the flag at 2, and
        // Update requests only at 1, so nothing is retried until the flag is reset.
        SeaEmpire3Engine.bannerView.Show();
		SeaEmpire3Engine.requestToShowAdvert = 3;
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
      MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }

    #endregion
}
