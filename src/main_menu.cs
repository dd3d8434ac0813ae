/*
 * Main menu that shows a top banner ad on Start, loads the next scene in build order one second
 * after play, and opens external pages for privacy, more apps and rating.
 */
using UnityEngine;

public class main_menu : MonoBehaviour {

	void Start () {

		ElneRexAds.ShowBanner (ElneRexAds.BannerPosition.TopSmart);
	
	}

	void play(){

		// Each call queues its own w8, so a second press within the second leads to a second
		// LoadLevel call.
		Invoke("w8", 1.0f);

	}
	void w8(){

		Application.LoadLevel (Application.loadedLevel+1);

	}

	void privacy(){

		Application.OpenURL ("http://calrolin.com/privacy-policy.html");

	}

	void more(){

		Application.OpenURL("https://play.google.com/store/apps/developer?id=CalroLin");

	}
	void rate(){

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.calrolin.chocolatecakeshopfactory");
	}

	void Update () {
	
	}
}
