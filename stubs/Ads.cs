// Stand-in for the ad service: no ads are fetched or shown, each call prints the ad it would show.
using UnityEngine;

public static class DorbeVan
{
    public enum TeldetixAdPostion { BottomCenter }

    public static void ShowUnityAd() => Debug.Log("ad: full screen");

    public static void ShowAddBanner(TeldetixAdPostion position) => Debug.Log("ad: banner " + position);
}

public static class TeldetixAli
{
    public enum TeldetixAdPostion { Bottom }

    public static void ShowAddBanner(TeldetixAdPostion position) => Debug.Log("ad: banner " + position);
}
