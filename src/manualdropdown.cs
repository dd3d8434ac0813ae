/*
 * Drives a drop-down menu. Each call to menu toggles five named scene objects between a stacked
 * open layout and local y 0, tracked through the shared counter. The buttons become clickable only
 * once the slide-down has finished. The other handlers show ads, change scene or set the volume of
 * the bgsound AudioSource. Objects are found by name on every use, so a missing one throws.
 */
using System;
using System.Collections;
using UnityEngine;

public class manualdropdown : MonoBehaviour
{
	private void Start()
	{
	}

	private void menu()
	{
		ElneRexAds.Show_Interstatial();
		// A slide-down still waiting to switch the buttons on is dropped, so a quick second tap
		// leaves them off.
		base.StopCoroutine("menu_strt");
		base.StartCoroutine("menu_strt");
	}

	/// <summary>
	/// Increments counter and branches on the new value. A value of 1 opens the menu, and 2 closes
	/// it and resets counter to 0, so successive taps alternate. Any other value matches neither
	/// branch and changes nothing.
	/// </summary>
	private IEnumerator menu_strt()
	{
		this.counter++;
		if (this.counter == 1)
		{
			Debug.Log("down");
			// Each target sits 0.78 lower in local y than the one before (home -0.78, replay
			// -1.56, back -2.34, soundoff -3.12, soundon -3.9), stacking the buttons in that
			// order.
			iTween.MoveTo(GameObject.Find("home"), iTween.Hash(new object[]
			{
				"y",
				-0.78f,
				"islocal",
				true,
				"time",
				0.5f,
				"easetype",
				iTween.EaseType.easeOutBack
			}));
			iTween.MoveTo(GameObject.Find("replay"), iTween.Hash(new object[]
			{
				"y",
				-1.56f,
				"islocal",
				true,
				"time",
				0.5f,
				"easetype",
				iTween.EaseType.easeOutBack
			}));
			iTween.MoveTo(GameObject.Find("back"), iTween.Hash(new object[]
			{
				"y",
				-2.34f,
				"islocal",
				true,
				"time",
				0.5f,
				"easetype",
				iTween.EaseType.easeOutBack
			}));
			iTween.MoveTo(GameObject.Find("soundoff"), iTween.Hash(new object[]
			{
				"y",
				-3.12f,
				"islocal",
				true,
				"time",
				0.5f,
				"easetype",
				iTween.EaseType.easeOutBack
			}));
			iTween.MoveTo(GameObject.Find("soundon"), iTween.Hash(new object[]
			{
				"y",
				-3.9f,
				"islocal",
				true,
				"time",
				0.5f,
				"easetype",
				iTween.EaseType.easeOutBack
			}));
			// Waiting the full 0.5 s tween before adding colliders keeps the buttons from taking
			// taps while they move.
			yield return new WaitForSeconds(0.5f);
			// One collider is added per object on open and one is destroyed on close, so a full
			// cycle leaves none behind.
			GameObject.Find("home").AddComponent<BoxCollider>();
			GameObject.Find("replay").AddComponent<BoxCollider>();
			GameObject.Find("back").AddComponent<BoxCollider>();
			GameObject.Find("soundoff").AddComponent<BoxCollider>();
			GameObject.Find("soundon").AddComponent<BoxCollider>();
			GameObject.Find("home").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("replay").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("back").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("soundoff").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("soundon").GetComponent<tk2dButton>().enabled = true;
		}
		if (this.counter == 2)
		{
			Debug.Log("up");
			this.counter = 0;
			// Input is switched off before the 0.1 s slide back, so nothing can be tapped while
			// the menu closes.
			UnityEngine.Object.Destroy(GameObject.Find("home").GetComponent<BoxCollider>());
			UnityEngine.Object.Destroy(GameObject.Find("replay").GetComponent<BoxCollider>());
			UnityEngine.Object.Destroy(GameObject.Find("back").GetComponent<BoxCollider>());
			UnityEngine.Object.Destroy(GameObject.Find("soundoff").GetComponent<BoxCollider>());
			UnityEngine.Object.Destroy(GameObject.Find("soundon").GetComponent<BoxCollider>());
			GameObject.Find("home").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("replay").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("back").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("soundoff").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("soundon").GetComponent<tk2dButton>().enabled = false;
			iTween.MoveTo(GameObject.Find("home"), iTween.Hash(new object[]
			{
				"y",
				0f,
				"islocal",
				true,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.easeInBack
			}));
			iTween.MoveTo(GameObject.Find("replay"), iTween.Hash(new object[]
			{
				"y",
				0f,
				"islocal",
				true,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.easeInBack
			}));
			iTween.MoveTo(GameObject.Find("back"), iTween.Hash(new object[]
			{
				"y",
				0f,
				"islocal",
				true,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.easeInBack
			}));
			iTween.MoveTo(GameObject.Find("soundoff"), iTween.Hash(new object[]
			{
				"y",
				0f,
				"islocal",
				true,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.easeInBack
			}));
			iTween.MoveTo(GameObject.Find("soundon"), iTween.Hash(new object[]
			{
				"y",
				0f,
				"islocal",
				true,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.easeInBack
			}));
		}
	}

	private void home()
	{
		ElneRexAds.Show_Unity_video_Ad();
		// Always loads build index 1, whatever the current scene.
		Application.LoadLevel(1);
	}

	private void replay()
	{
		ElneRexAds.Show_Interstatial();
		// Reloading the scene rebuilds its objects, including this component and its counter.
		Application.LoadLevel(Application.loadedLevel);
	}

	private void soundoff()
	{
		GameObject.Find("bgsound").GetComponent<AudioSource>().volume = 0f;
	}

	private void soundon()
	{
		// Restores a fixed 0.3, not the volume in use before soundoff.
		GameObject.Find("bgsound").GetComponent<AudioSource>().volume = 0.3f;
	}

	private void back()
	{
		ElneRexAds.Show_Interstatial();
		// Depends on scene order in the build settings, since it loads the index one below the
		// current scene.
		Application.LoadLevel(Application.loadedLevel - 1);
	}

	private void Update()
	{
	}

	/// <summary>
	/// Set to 0 by menu_strt after each close.
	/// </summary>
	public int counter;
}
