/*
 * Shows an interstitial ad through GoogleAdmobMainCode.Instance every time this pause screen
 * object becomes enabled.
 */
using UnityEngine;
using System.Collections;

public class Screen_Pause : MonoBehaviour {


    public void OnEnable()
    {
        GoogleAdmobMainCode.Instance.ShowInterstitial();
    }

   IEnumerator IE_ShowAds(float fTime)
    {
        yield return new WaitForSeconds(fTime);
        GoogleAdmobMainCode.Instance.ShowInterstitial();
    }
}
