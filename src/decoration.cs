/*
 * Runs a cake-decorating scene. Start clears the five step flags on GameManager.Instance and
 * reveals the objects and scroll content for each flavor flag that is set. One handler per flavor
 * takes a step number, plays its sound, marks that step in the shared flags and scales its
 * decoration and tick into view. Most steps then lock their button, while the stand step toggles
 * with a per-flavor counter. Once the required flags are all true, a handler starts final, which
 * plays finish effects and slides in two objects; home and replay show an ad and load a scene by
 * build index.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class decoration : MonoBehaviour {
	
	/// <summary>
	/// Flavor objects that Start activates when the matching GameManager.Instance flag is true;
	/// chcolate pairs with the chocolate flag.
	/// </summary>
	public GameObject strawberry;
	public GameObject chcolate;
	public GameObject vanilla;
	public GameObject pineapple;
	public GameObject apple;
	public GameObject stand1;
	public GameObject stand2;
	public GameObject stand3;
	public GameObject stand4;
	public GameObject stan5;
	/// <summary>
	/// Cake objects that Start activates alongside the flavor object of the same flag.
	/// </summary>
	public GameObject strawberry_cake;
	public GameObject apple_cake;
	public GameObject pineapple_cake;
	public GameObject vanilla_cake;
	public GameObject chocolate_cake;
	/// <summary>
	/// Scroll content rectangles, one per flavor; Start assigns one of them to the ScrollRect on
	/// the object named main_scroll.
	/// </summary>
	public RectTransform sc;
	public RectTransform ac;
	public RectTransform pc;
	public RectTransform vc;
	public RectTransform cc;

	/// <summary>
	/// Toggle counters for the stand step, one per flavor handler: 0 means the stand is hidden and
	/// 1 means it is shown. They start at 0 as int fields and Start does not reset them, so each
	/// scene load relies on a fresh component.
	/// </summary>
	int stand_count;
	int stand2_count;
	int stand3_count;
	int stand4_count;
	int stand5_count;

	
	/// <summary>
	/// The step flags live on the shared GameManager.Instance, so clearing them here keeps progress
	/// from an earlier cake from counting toward this one.
	/// </summary>
	void Start () {

		GameManager.Instance.s1 = false;
		GameManager.Instance.s2 = false;
		GameManager.Instance.s3 = false;
		GameManager.Instance.s4 = false;
		GameManager.Instance.s5 = false;

		// The flavor checks are separate ifs, not else-ifs, so with several flags true all their
		// objects appear and the last match owns the scroll content. For example, with strawberry
		// and apple both true, ac ends up as the content because the apple check runs later.
		if(GameManager.Instance.strawberry == true){

			strawberry.SetActive(true);
			strawberry_cake.SetActive(true);
			// GameObject.Find only locates an active object by that exact name, so main_scroll
			// must be present and active or GetComponent is called on null and throws.
			GameObject.Find("main_scroll").GetComponent<ScrollRect>().content = sc;

		}
		if(GameManager.Instance.vanilla == true){

			vanilla.SetActive(true);
			vanilla_cake.SetActive(true);
			GameObject.Find("main_scroll").GetComponent<ScrollRect>().content = vc;
		}
		if(GameManager.Instance.chocolate == true){

			chcolate.SetActive(true);
			chocolate_cake.SetActive(true);
			GameObject.Find("main_scroll").GetComponent<ScrollRect>().content = cc;

		}
		if(GameManager.Instance.apple == true){

			apple.SetActive(true);
			apple_cake.SetActive(true);
			GameObject.Find("main_scroll").GetComponent<ScrollRect>().content = ac;

		}
		if(GameManager.Instance.pineapple == true){

			pineapple.SetActive(true);
			pineapple_cake.SetActive(true);
			GameObject.Find("main_scroll").GetComponent<ScrollRect>().content = pc;

		}
	}

	/// <summary>
	/// Handles the strawberry cake's steps. a selects the step: 1 toggles the stand and 2 to 5 each
	/// reveal one decoration. The sound plays on every call, even for a value outside 1 to 5, which
	/// changes nothing else. Completion needs all five flags, s1 to s5.
	/// </summary>
	public void strawbeery_fun(int a){

		GameObject.Find("sound1").GetComponent<AudioSource>().Play ();

		if(a==1){
			// The step is done only on the press that shows the stand; the press that hides it
			// undoes it, so a hidden stand neither counts toward the finish nor replays it.
			GameManager.Instance.s1 = stand_count == 0;
			// This test runs before the counter moves, so the press that shows the stand finishes
			// the cake at once if steps 2 to 5 are already done.
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			// Increment then fold back. 0 becomes 1, and the stand and tick3 are shown. 1 becomes
			// 2, they are hidden and the counter returns to 0, so the following ==1 test is false
			// and a hiding press does not reshow them.
			stand_count++;
			if(stand_count==2){
				// Scale (0,0) hides the object without deactivating it, so GameObject.Find can
				// still locate it on the next press; an inactive object would not be found there.
				GameObject.Find("stand1").transform.localScale = new Vector2 (0,0);
				GameObject.Find("tick3").transform.localScale = new Vector2 (0,0);
				stand_count=0;
			}
			if(stand_count==1){
				GameObject.Find("stand1").transform.localScale = new Vector2 (1,1);
				GameObject.Find("tick3").transform.localScale = new Vector2 (1,1);
			}


		}
		if(a==2){
			// With the button no longer interactable this step runs once, so s2 is not set again
			// and the animation does not replay.
			GameObject.Find("cream1").GetComponent<Button>().interactable = false;
			GameManager.Instance.s2 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			// iTween grows creams from its scene scale to (1,1) over 0.5 seconds, with easeOutBack
			// overshooting slightly before settling.
			iTween.ScaleTo(GameObject.Find("creams"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
			// The tick snaps to full scale at once, unlike the tweened decoration.
			GameObject.Find ("tick1").transform.localScale = new Vector2 (1,1);


		}
		if(a==3){
			GameObject.Find("cream2").GetComponent<Button>().interactable = false;
			GameManager.Instance.s3 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			iTween.ScaleTo(GameObject.Find("d1"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
				GameObject.Find ("tick2").transform.localScale = new Vector2 (1,1);

		}
		if(a==4){
			GameObject.Find("cream4").GetComponent<Button>().interactable = false;
			GameManager.Instance.s4 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			iTween.ScaleTo(GameObject.Find("deco1"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
				GameObject.Find ("tick4").transform.localScale = new Vector2 (1,1);

		}
		if(a==5){
			GameObject.Find("cream5").GetComponent<Button>().interactable = false;
			GameManager.Instance.s5 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			iTween.ScaleTo(GameObject.Find("deco"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
				GameObject.Find ("tick5").transform.localScale = new Vector2 (1,1);

		}
	}
	/// <summary>
	/// Apple handler: only steps 1 to 4 exist and step 3 is the stand toggle. Its completion test
	/// leaves out s5, so the apple cake finishes once s1 to s4 are true. For example, pressing 1, 2
	/// and 4 and then showing the stand starts final.
	/// </summary>
	public void apple_fun(int a){

		GameObject.Find("sound2").GetComponent<AudioSource>().Play ();

		if(a==1){
			GameObject.Find("cream1").GetComponent<Button>().interactable = false;
			GameManager.Instance.s1 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true ) {
				
				StartCoroutine ("final");
			}
				GameObject.Find ("tick1").transform.localScale = new Vector2 (1,1);
				iTween.ScaleTo(GameObject.Find("deco1"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));

		}
		if(a==2){
			GameObject.Find("cream2").GetComponent<Button>().interactable = false;
			GameManager.Instance.s2 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true ) {
				
				StartCoroutine ("final");
			}
			iTween.ScaleTo(GameObject.Find("d1"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
				GameObject.Find ("tick2").transform.localScale = new Vector2 (1,1);

		}
		if(a==3){
			// Same show-counts rule as the strawberry stand, applied to step 3 and stand2_count.
			GameManager.Instance.s3 = stand2_count == 0;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true ) {
				
				StartCoroutine ("final");
			}


			stand2_count++;
			if(stand2_count==2){
				GameObject.Find("tick3").transform.localScale = new Vector2 (0,0);
				GameObject.Find("stand2").transform.localScale = new Vector2 (0,0);
				// Hiding tweens spunch to y -0.6 over 0.3 seconds with a bounce, while showing
				// snaps its local position straight to y 0.39. Each flavor uses its own pair of y
				// values for these two cases.
				iTween.MoveTo(GameObject.Find("spunch"), iTween.Hash("x", -0.28f, "y", -0.6f, "time" ,0.3f , "easeType" ,iTween.EaseType.easeOutBounce));
				stand2_count=0;
			}
			if(stand2_count==1){
				GameObject.Find("spunch").transform.localPosition = new Vector2 (-0.28f,0.39f);
				GameObject.Find("stand2").transform.localScale = new Vector2 (1,1);
				GameObject.Find("tick3").transform.localScale = new Vector2 (1,1);
			}


		}
		if(a==4){
			GameObject.Find("cream4").GetComponent<Button>().interactable = false;
			GameManager.Instance.s4 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true ) {
				
				StartCoroutine ("final");
			}
			iTween.ScaleTo(GameObject.Find("deco"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
				GameObject.Find ("tick4").transform.localScale = new Vector2 (1,1);

		}
	}
	/// <summary>
	/// Vanilla handler: five steps, with the stand on step 3. Steps 1 and 2 show the tick and start
	/// the animation before the completion test, which changes nothing visible because final waits
	/// 0.1 seconds before acting.
	/// </summary>
	public void vanilla_fun(int a){

		GameObject.Find("sound3").GetComponent<AudioSource>().Play ();

		if(a==1){
			GameObject.Find("cream1").GetComponent<Button>().interactable = false;
			GameManager.Instance.s1 = true;
			GameObject.Find ("tick1").transform.localScale = new Vector2 (1,1);
			iTween.ScaleTo(GameObject.Find("d1"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
		}
		if(a==2){
			GameObject.Find("cream2").GetComponent<Button>().interactable = false;
			GameManager.Instance.s2 = true;
			iTween.ScaleTo(GameObject.Find("deco"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
			GameObject.Find ("tick2").transform.localScale = new Vector2 (1,1);
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
		}
		if(a==3){
			GameManager.Instance.s3 = stand3_count == 0;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			stand3_count++;
			if(stand3_count==2){
				GameObject.Find("tick3").transform.localScale = new Vector2 (0,0);
				GameObject.Find("stand3").transform.localScale = new Vector2 (0,0);
				// Hiding moves spunch to y -0.22 over 0.5 seconds, and showing places it at local
				// y -0.13.
				iTween.MoveTo(GameObject.Find("spunch"), iTween.Hash("x", -0.28f, "y", -0.22f, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBounce));
				stand3_count=0;
			}
			if(stand3_count==1){
				GameObject.Find("tick3").transform.localScale = new Vector2 (1,1);
				GameObject.Find("spunch").transform.localPosition = new Vector2 (-0.28f,-0.13f);
				GameObject.Find("stand3").transform.localScale = new Vector2 (1,1);
			}

		}
		if(a==4){
			GameManager.Instance.s4 = true;
				GameObject.Find("cream4").GetComponent<Button>().interactable = false;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			iTween.ScaleTo(GameObject.Find("deco1"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
				GameObject.Find ("tick4").transform.localScale = new Vector2 (1,1);
		}
		if(a==5){
			GameObject.Find("cream5").GetComponent<Button>().interactable = false;
			GameManager.Instance.s5 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			iTween.ScaleTo(GameObject.Find("d2"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
				GameObject.Find ("tick5").transform.localScale = new Vector2 (1,1);

		}

	}
	/// <summary>
	/// Chocolate handler: five steps, with the stand on step 3 counted by stand4_count.
	/// </summary>
	public void chocolate_fun(int a){

		GameObject.Find("sound4").GetComponent<AudioSource>().Play ();

		if(a==1){
			GameObject.Find("cream1").GetComponent<Button>().interactable = false;
			GameManager.Instance.s1 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
				GameObject.Find ("tick1").transform.localScale = new Vector2 (1,1);
				iTween.ScaleTo(GameObject.Find("d2"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));

		}
		if(a==2){
			GameObject.Find("cream2").GetComponent<Button>().interactable = false;
			GameManager.Instance.s2 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			iTween.ScaleTo(GameObject.Find("deco"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
			// Step 2 also grows cream_deco, over a shorter 0.3 seconds than the other decoration.
			iTween.ScaleTo(GameObject.Find("cream_deco"), iTween.Hash("x",1, "y", 1, "time" ,0.3f , "easeType" ,iTween.EaseType.easeOutBack));
				GameObject.Find ("tick2").transform.localScale = new Vector2 (1,1);

		}
		if(a==3){
			GameManager.Instance.s3 = stand4_count == 0;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			stand4_count++;
			if(stand4_count==2){
				GameObject.Find("tick3").transform.localScale = new Vector2 (0,0);
				GameObject.Find("stand4").transform.localScale = new Vector2 (0,0);
				iTween.MoveTo(GameObject.Find("spunch"), iTween.Hash("x", -0.28f, "y", -0.6f, "time" ,0.3f , "easeType" ,iTween.EaseType.easeOutBounce));
				stand4_count=0;
			}
			if(stand4_count==1){
				GameObject.Find("tick3").transform.localScale = new Vector2 (1,1);
				GameObject.Find("spunch").transform.localPosition = new Vector2 (-0.28f,0.56f);
				GameObject.Find("stand4").transform.localScale = new Vector2 (1,1);
			}

		}
		if(a==4){
			GameObject.Find("cream4").GetComponent<Button>().interactable = false;
			GameManager.Instance.s4 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			iTween.ScaleTo(GameObject.Find("deco1"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
				GameObject.Find ("tick4").transform.localScale = new Vector2 (1,1);
		}
		if(a==5){
			GameObject.Find("cream5").GetComponent<Button>().interactable = false;
			GameManager.Instance.s5 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			iTween.ScaleTo(GameObject.Find("d1"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
				GameObject.Find ("tick5").transform.localScale = new Vector2 (1,1);
		}
	}
	/// <summary>
	/// Pineapple handler: the same five-step layout as chocolate, using stand5 and stand5_count for
	/// step 3.
	/// </summary>
	public void pineapple_fun(int a){

		GameObject.Find("sound5").GetComponent<AudioSource>().Play ();

		if(a==1){
			GameObject.Find("cream1").GetComponent<Button>().interactable = false;
			GameManager.Instance.s1 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
				GameObject.Find ("tick1").transform.localScale = new Vector2 (1,1);
				iTween.ScaleTo(GameObject.Find("d1"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));

		}
		if(a==2){
			GameObject.Find("cream2").GetComponent<Button>().interactable = false;
			GameManager.Instance.s2 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			iTween.ScaleTo(GameObject.Find("deco"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
				GameObject.Find ("tick2").transform.localScale = new Vector2 (1,1);

		}
		if(a==3){
			GameManager.Instance.s3 = stand5_count == 0;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			stand5_count++;
			if(stand5_count==2){
				GameObject.Find("tick3").transform.localScale = new Vector2 (0,0);
				GameObject.Find("stand5").transform.localScale = new Vector2 (0,0);
				// Pineapple's hidden spot for spunch is y 0; showing puts it at local y 0.15.
				iTween.MoveTo(GameObject.Find("spunch"), iTween.Hash("x", -0.28f, "y", 0f, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBounce));
				stand5_count=0;
			}
			if(stand5_count==1){
				GameObject.Find("tick3").transform.localScale = new Vector2 (1,1);
				GameObject.Find("spunch").transform.localPosition = new Vector2 (-0.28f,0.15f);
				GameObject.Find("stand5").transform.localScale = new Vector2 (1,1);
			}


		}
		if(a==4){
			GameManager.Instance.s4 = true;
			GameObject.Find("cream4").GetComponent<Button>().interactable = false;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				 
				StartCoroutine ("final");
			}
			iTween.ScaleTo(GameObject.Find("deco1"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
				GameObject.Find ("tick4").transform.localScale = new Vector2 (1,1);

		}
		if(a==5){
			GameObject.Find("cream5").GetComponent<Button>().interactable = false;
			GameManager.Instance.s5 = true;
			if (GameManager.Instance.s1 == true && GameManager.Instance.s2 == true && GameManager.Instance.s3 == true && GameManager.Instance.s4 == true && GameManager.Instance.s5 == true) {
				
				StartCoroutine ("final");
			}
			iTween.ScaleTo(GameObject.Find("d2"), iTween.Hash("x",1, "y", 1, "time" ,0.5f , "easeType" ,iTween.EaseType.easeOutBack));
				GameObject.Find ("tick5").transform.localScale = new Vector2 (1,1);

		}
	}

	/// <summary>
	/// Every handler starts this coroutine by its name string, so renaming it breaks those calls
	/// without a compile error. After a 0.1-second delay it plays the particles and two sounds,
	/// then slides homes and replays to x 2.42 and 4.07 over 0.75 seconds. The last wait ends
	/// together with those slides.
	/// </summary>
	IEnumerator final(){

		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("taskparticles").GetComponent<AudioSource>().Play ();
		GameObject.Find ("task_s").GetComponent<AudioSource>().Play ();
		iTween.MoveTo(GameObject.Find("homes"), iTween.Hash("x", 2.42f, "time" ,0.75f , "easeType" ,iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("replays"), iTween.Hash("x", 4.07f, "time" ,0.75f , "easeType" ,iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.75f);

	}
	/// <summary>
	/// Loads by build index, so the order of the scene list decides where this goes; the ad call
	/// runs first.
	/// </summary>
	void home(){

		ElneRexAds.Show_Unity_video_Ad ();

        UnityEngine.Application.LoadLevel(1);

    }
	
	/// <summary>
	/// Same as home, except it loads build index 2.
	/// </summary>
	void replay(){

		ElneRexAds.Show_Unity_video_Ad ();
        UnityEngine.Application.LoadLevel(2);

    }
	

	void Update () {
	
	}
}
