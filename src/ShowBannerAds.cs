/*
 * Shows a Unity Ads banner at the chosen position one second after Start and again on every frame,
 * and hides it when this component is disabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System.Collections;
using UnityEngine.UI;

public class ShowBannerAds : MonoBehaviour
{
	
	[SerializeField] BannerPosition _bannerPosition = BannerPosition.BOTTOM_CENTER;

   
	void Start()
    {
		StartCoroutine(TryShowBanner());
	}
    void Update(){
        ShowBanner();
    }
	void ShowBanner()
	{
		Advertisement.Banner.SetPosition(_bannerPosition);
		Advertisement.Banner.Show();
	}

	void OnDisable(){
		HideBannerAd();
	}

	/// <summary>
	/// Hide(false) hides the banner without destroying it.
	/// </summary>
	void HideBannerAd(){
		// Hide the banner:
		Advertisement.Banner.Hide(false);
        
	}


	IEnumerator TryShowBanner(){
		yield return new WaitForSeconds(1);
		ShowBanner();
	}
    
}
