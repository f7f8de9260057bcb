// Stand-in for the game's ad and store-link service: no ad network is reached here. Interstitials
// are only logged; the links, which the scene sets, open through Application.OpenURL.
using UnityEngine;

public class AdsInAppManager : MonoBehaviour
{
    public string moreAppsLink;
    public string rateUsLink;
    public string privacyPolicyLink;

    public void ShowIntersitialAds()
    {
        Debug.Log("Ads: interstitial requested");
    }

    public void showMoreApps()
    {
        Application.OpenURL(moreAppsLink);
    }

    public void showRateUs()
    {
        Application.OpenURL(rateUsLink);
    }

    public void PrivacyPolicyButtonPressed()
    {
        Application.OpenURL(privacyPolicyLink);
    }
}
