/*
 * Shows a bottom banner and an interstitial through Google Mobile Ads. The banner is skipped, and
 * ShowInterstitialAd does nothing, once the static adremovecount is nonzero. Start loads the
 * interstitial and reloads it each time it closes, and the show counter persists in PlayerPrefs
 * under "counts".
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class abmob :  Singleton<abmob>
{


    // Use this for initialization
 
    private BannerView bannerView;
    private InterstitialAd interstitial;
    int count;
    public static int adremovecount;
	void Start ()
    {
      
        count = PlayerPrefs.GetInt("counts");
        interstitial = new InterstitialAd("ca-app-pub-0000000000000000/0000000000");
        // Reloading on close means a fresh ad is loading as soon as one is dismissed, so IsLoaded
        // can be true again by the next call.
        interstitial.OnAdClosed += EventAdClose;
        AdRequest request1 = new AdRequest.Builder()
         .Build();
        interstitial.LoadAd(request1);
        if(adremovecount == 0)
        {
            bannerView = new BannerView("ca-app-pub-0000000000000000/1111111111", AdSize.Banner, AdPosition.Bottom);

            bannerView.LoadAd(request1);
            bannerView.Show();
        }
        else
        {

        } 


    }
 



  public  void EventAdClose(object sender, System.EventArgs args)
    {

        AdRequest request1 = new AdRequest.Builder()
         .Build();
        interstitial.LoadAd(request1);
    }

 
  

    public void benerdestory()
    {
        print("DESTROY BANNER");
       
            bannerView.Destroy();
        interstitial.Destroy();

        



    }





    public void ShowInterstitialAd()
    {

        if (adremovecount == 0)
        {
            if (interstitial.IsLoaded())
            {
                // Shows on every fifth loaded call: count 0 shows, 1 to 4 skip, 5 shows; the
                // counter only advances while an ad is loaded.
                if (count % 5 == 0)
                {
                    interstitial.Show();
                }
              
                    count++;
                
           

                PlayerPrefs.SetInt("counts", count);



            }
        }
    }
    /// <summary>
    /// Shows whenever an ad is loaded, ignoring both the counter and adremovecount.
    /// </summary>
    public void ShowInterstitialAd1()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
