// Stand-in for the game's ad network and store, outside services that can't be had here: the banner
// is printed, the extra-lives ad ends at once with its reward, and the store answers unpaid.
using UnityEngine;

public class AdManager : MonoBehaviour
{
    public static AdManager Instance;

    /// <summary>Set when the extra-lives ad has played to its end; StartScreen turns it into lives.</summary>
    public bool InterstitialLoaded;

    bool bannerShown;

    void Awake()
    {
        Instance = this;
    }

    public void ToggleAd(bool show)
    {
        if (show != bannerShown)
        {
            print(show ? "Ad: banner shown" : "Ad: banner hidden");
        }
        bannerShown = show;
    }

    public void ShowExtraLivesAD()
    {
        print("Ad: extra-lives ad played");
        InterstitialLoaded = true;
    }

    /// <summary>The store answers that nothing was bought, so nothing is unlocked.</summary>
    public void CheckPurchased()
    {
        print("Store: super pack not purchased");
    }
}
