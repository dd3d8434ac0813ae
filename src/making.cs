/*
 * Runs a cake-making scene as a fixed chain of timed animations. Start shows the flavour chosen in
 * GameManager.Instance and makes the bowl draggable. Each step coroutine animates one item with
 * iTween and then adds Drag and bouncyEffect to the next item, so the steps run in the order bowl,
 * oil, egg3, egg2, egg1, sugar, plate, vanilla, mixer, big_bowl. After that, the Mirror button and
 * the private counter drive three more stages: placing the cake tray, baking through btn, during
 * and w8, and finishing with final and next. Every scene object is looked up by name with
 * GameObject.Find, which returns only active objects, so renaming or deactivating one makes the
 * step that uses it throw a NullReferenceException.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Holds no per-step data beyond counter; the progress of the scene lives in which objects
/// currently have Drag, which buttons are enabled and the scales and sorting orders set on scene
/// objects.
/// </summary>
public class making : MonoBehaviour
{
	/// <summary>
	/// Flavour parent objects; Start leaves only the one that matches the chosen flavour active.
	/// </summary>
	public GameObject vanillas;

	public GameObject apples;

	public GameObject pineapples;

	public GameObject strawberrys;

	public GameObject chocolates;

	/// <summary>
	/// Flavour layer objects, switched on and off in Start together with the matching parent
	/// objects above.
	/// </summary>
	public GameObject v_layer;

	public GameObject a_layer;

	public GameObject p_layer;

	public GameObject s_layer;

	public GameObject c_layer;

	/// <summary>
	/// Counts calls to Mirror. Values 1, 2 and 3 select the tray, oven and finish stages; a later
	/// call matches no stage and changes nothing.
	/// </summary>
	private int counter;

	/// <summary>
	/// Baked sprites that during puts into the chosen flavour's layer: v for vanilla, a for apple,
	/// p for pineapple, s for strawberry and c for chocolate.
	/// </summary>
	public Sprite v;

	public Sprite a;

	public Sprite p;

	public Sprite s;

	public Sprite c;

	/// <summary>
	/// Sets up the flavour visuals, starts the looping indicator swings and makes the bowl the
	/// first draggable item.
	/// </summary>
	private void Start()
	{
		// The five flavour blocks run one after another, and each turns its own parent and layer
		// on and the other four off. If several flags are true, the last true one in the order
		// apple, vanilla, pineapple, strawberry, chocolate wins; with apple and chocolate both
		// true, only chocolates and c_layer stay active. If no flag is true, every object keeps
		// its scene state.
		if (GameManager.Instance.apple)
		{
			this.apples.SetActive(true);
			this.vanillas.SetActive(false);
			this.pineapples.SetActive(false);
			this.strawberrys.SetActive(false);
			this.chocolates.SetActive(false);
			this.a_layer.SetActive(true);
			this.v_layer.SetActive(false);
			this.p_layer.SetActive(false);
			this.s_layer.SetActive(false);
			this.c_layer.SetActive(false);
		}
		if (GameManager.Instance.vanilla)
		{
			this.vanillas.SetActive(true);
			this.apples.SetActive(false);
			this.pineapples.SetActive(false);
			this.strawberrys.SetActive(false);
			this.chocolates.SetActive(false);
			this.a_layer.SetActive(false);
			this.v_layer.SetActive(true);
			this.p_layer.SetActive(false);
			this.s_layer.SetActive(false);
			this.c_layer.SetActive(false);
		}
		if (GameManager.Instance.pineapple)
		{
			this.pineapples.SetActive(true);
			this.vanillas.SetActive(false);
			this.apples.SetActive(false);
			this.strawberrys.SetActive(false);
			this.chocolates.SetActive(false);
			this.a_layer.SetActive(false);
			this.v_layer.SetActive(false);
			this.p_layer.SetActive(true);
			this.s_layer.SetActive(false);
			this.c_layer.SetActive(false);
		}
		if (GameManager.Instance.strawberry)
		{
			this.strawberrys.SetActive(true);
			this.vanillas.SetActive(false);
			this.pineapples.SetActive(false);
			this.apples.SetActive(false);
			this.chocolates.SetActive(false);
			this.a_layer.SetActive(false);
			this.v_layer.SetActive(false);
			this.p_layer.SetActive(false);
			this.s_layer.SetActive(true);
			this.c_layer.SetActive(false);
		}
		if (GameManager.Instance.chocolate)
		{
			this.chocolates.SetActive(true);
			this.vanillas.SetActive(false);
			this.pineapples.SetActive(false);
			this.strawberrys.SetActive(false);
			this.apples.SetActive(false);
			this.a_layer.SetActive(false);
			this.v_layer.SetActive(false);
			this.p_layer.SetActive(false);
			this.s_layer.SetActive(false);
			this.c_layer.SetActive(true);
		}
		// Each indicator swings toward z -90 over 0.5 s and back, repeating forever through
		// pingPong. ind_mixer swings to 130 and ind_big to 0 instead. Nothing in this class stops
		// these loops.
		iTween.RotateTo(GameObject.Find("ind_oil"), iTween.Hash(new object[]
		{
			"z",
			-90f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeInOutBack,
			"loopType",
			iTween.LoopType.pingPong
		}));
		iTween.RotateTo(GameObject.Find("ind_bowl"), iTween.Hash(new object[]
		{
			"z",
			-90f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeInOutBack,
			"loopType",
			iTween.LoopType.pingPong
		}));
		iTween.RotateTo(GameObject.Find("ind_egg"), iTween.Hash(new object[]
		{
			"z",
			-90f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeInOutBack,
			"loopType",
			iTween.LoopType.pingPong
		}));
		iTween.RotateTo(GameObject.Find("ind_sugar"), iTween.Hash(new object[]
		{
			"z",
			-90f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeInOutBack,
			"loopType",
			iTween.LoopType.pingPong
		}));
		iTween.RotateTo(GameObject.Find("ind_plate"), iTween.Hash(new object[]
		{
			"z",
			-90f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeInOutBack,
			"loopType",
			iTween.LoopType.pingPong
		}));
		iTween.RotateTo(GameObject.Find("ind_flavour"), iTween.Hash(new object[]
		{
			"z",
			-90f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeInOutBack,
			"loopType",
			iTween.LoopType.pingPong
		}));
		iTween.RotateTo(GameObject.Find("ind_mixer"), iTween.Hash(new object[]
		{
			"z",
			130f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeInOutBack,
			"loopType",
			iTween.LoopType.pingPong
		}));
		iTween.RotateTo(GameObject.Find("ind_big"), iTween.Hash(new object[]
		{
			"z",
			0f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeInOutBack,
			"loopType",
			iTween.LoopType.pingPong
		}));
		// Only the bowl is interactive at first; every later item receives Drag and bouncyEffect
		// only when the step before it finishes.
		GameObject.Find("bowl").AddComponent<Drag>();
		GameObject.Find("bowl").AddComponent<bouncyEffect>();
	}

	/// <summary>
	/// Pours flour. It moves the bowl to (-1.34, -0.33) and tilts it to -60, then runs the flour
	/// particles and sound while flour shrinks to zero and flour_layer grows to full size over 3 s.
	/// It then tilts the bowl back and sends it out to x -7. The waits add up to 6.1 s before oil
	/// is enabled.
	/// </summary>
	public IEnumerator bowl_action()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 20;
		iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash(new object[]
		{
			"x",
			-1.34f,
			"y",
			-0.33f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		// Each wait equals the 0.5 s tween before it, so the next tween starts only after the
		// previous one has reached its target.
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(GameObject.Find("bowl"), iTween.Hash(new object[]
		{
			"z",
			-60f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutQuad
		}));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("flour_p").GetComponent<ParticleSystem>().Play();
		GameObject.Find("flour_p").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(GameObject.Find("flour"), iTween.Hash(new object[]
		{
			"x",
			0f,
			"y",
			0f,
			"time",
			3f,
			"easeType",
			iTween.EaseType.linear
		}));
		iTween.ScaleTo(GameObject.Find("flour_layer"), iTween.Hash(new object[]
		{
			"x",
			1f,
			"y",
			1f,
			"time",
			3f,
			"easeType",
			iTween.EaseType.linear
		}));
		// The 3 s wait equals the scale tween length, so the particles and sound stop just as
		// flour_layer reaches full size.
		yield return new WaitForSeconds(3f);
		GameObject.Find("flour_p").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("flour_p").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(GameObject.Find("bowl"), iTween.Hash(new object[]
		{
			"z",
			0f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutQuad
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash(new object[]
		{
			"x",
			-7f,
			"y",
			-0.33f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.5f);
		// big_frnt goes back to 14 only after the bowl has left; it was raised to 20 at the start
		// of this step.
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 14;
		GameObject.Find("oil").AddComponent<Drag>();
		GameObject.Find("oil").AddComponent<bouncyEffect>();
		yield break;
	}

	/// <summary>
	/// Pours oil with the same pattern as bowl_action. The target is (-1.19, -0.63) and the tilt is
	/// -90, only oil_layer grows, and the pause after the particles stop is 0.7 s instead of 0.5 s.
	/// It ends by enabling egg3.
	/// </summary>
	public IEnumerator oil_action()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 20;
		iTween.MoveTo(GameObject.Find("oil"), iTween.Hash(new object[]
		{
			"x",
			-1.19f,
			"y",
			-0.63f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(GameObject.Find("oil"), iTween.Hash(new object[]
		{
			"z",
			-90f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutQuad
		}));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("oil_p").GetComponent<ParticleSystem>().Play();
		GameObject.Find("oil_p").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(GameObject.Find("oil_layer"), iTween.Hash(new object[]
		{
			"x",
			1f,
			"y",
			1f,
			"time",
			3f,
			"easeType",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(3f);
		GameObject.Find("oil_p").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("oil_p").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.7f);
		iTween.RotateTo(GameObject.Find("oil"), iTween.Hash(new object[]
		{
			"z",
			0f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutQuad
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("oil"), iTween.Hash(new object[]
		{
			"x",
			-7f,
			"y",
			-0.33f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 14;
		GameObject.Find("egg3").AddComponent<Drag>();
		GameObject.Find("egg3").AddComponent<bouncyEffect>();
		yield break;
	}

	/// <summary>
	/// Cracks an egg. It moves egg3 in its parent's space to (-3.85, 0.97), shakes it, enables its
	/// Animator and plays egg_s. It then hides the egg and shows egg_layer3 at scale 1. egg2 and
	/// egg1 repeat this, so the eggs are used in the order 3, 2, 1.
	/// </summary>
	public IEnumerator egg3()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 20;
		iTween.MoveTo(GameObject.Find("egg3"), iTween.Hash(new object[]
		{
			"x",
			-3.85f,
			"y",
			0.97f,
			"islocal",
			true,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.5f);
		// The shake has an amplitude of 0.02 units on x and y and lasts 0.2 s; the 0.3 s wait
		// after it lets it settle before the Animator starts.
		iTween.ShakePosition(GameObject.Find("egg3"), iTween.Hash(new object[]
		{
			"x",
			0.02f,
			"y",
			0.02f,
			"time",
			0.2f,
			"easeType",
			iTween.EaseType.easeOutBounce
		}));
		yield return new WaitForSeconds(0.3f);
		// Enabling the Animator here starts its animation only if the scene keeps it disabled
		// until this point.
		GameObject.Find("egg3").GetComponent<Animator>().enabled = true;
		GameObject.Find("egg_s").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		// A zero scale hides the egg without deactivating it, so GameObject.Find can still locate
		// it by name afterwards.
		GameObject.Find("egg3").transform.localScale = new Vector2(0f, 0f);
		GameObject.Find("egg_layer3").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 14;
		GameObject.Find("egg2").AddComponent<Drag>();
		GameObject.Find("egg2").AddComponent<bouncyEffect>();
		yield break;
	}

	/// <summary>
	/// Same sequence as egg3, using egg2 and egg_layer2, and it ends by enabling egg1.
	/// </summary>
	public IEnumerator egg2()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 20;
		iTween.MoveTo(GameObject.Find("egg2"), iTween.Hash(new object[]
		{
			"x",
			-3.85f,
			"y",
			0.97f,
			"islocal",
			true,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.ShakePosition(GameObject.Find("egg2"), iTween.Hash(new object[]
		{
			"x",
			0.02f,
			"y",
			0.02f,
			"time",
			0.2f,
			"easeType",
			iTween.EaseType.easeOutBounce
		}));
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("egg2").GetComponent<Animator>().enabled = true;
		GameObject.Find("egg_s").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("egg2").transform.localScale = new Vector2(0f, 0f);
		GameObject.Find("egg_layer2").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 14;
		GameObject.Find("egg1").AddComponent<Drag>();
		GameObject.Find("egg1").AddComponent<bouncyEffect>();
		yield break;
	}

	/// <summary>
	/// Same sequence as egg3, using egg1 and egg_layer1. Instead of enabling another egg, it slides
	/// side_bowl out and enables sugar.
	/// </summary>
	public IEnumerator egg1()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 20;
		iTween.MoveTo(GameObject.Find("egg1"), iTween.Hash(new object[]
		{
			"x",
			-3.85f,
			"y",
			0.97f,
			"islocal",
			true,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.ShakePosition(GameObject.Find("egg1"), iTween.Hash(new object[]
		{
			"x",
			0.02f,
			"y",
			0.02f,
			"time",
			0.2f,
			"easeType",
			iTween.EaseType.easeOutBounce
		}));
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("egg1").GetComponent<Animator>().enabled = true;
		GameObject.Find("egg_s").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("egg1").transform.localScale = new Vector2(0f, 0f);
		GameObject.Find("egg_layer1").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.3f);
		// Only x is given, so side_bowl keeps its y and z while it moves to x 7.
		iTween.MoveTo(GameObject.Find("side_bowl"), iTween.Hash(new object[]
		{
			"x",
			7f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeInBack
		}));
		// There is no wait after the side_bowl tween, so big_frnt drops to 14 and sugar becomes
		// draggable while side_bowl is still moving.
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 14;
		GameObject.Find("sugar").AddComponent<Drag>();
		GameObject.Find("sugar").AddComponent<bouncyEffect>();
		yield break;
	}

	/// <summary>
	/// Pours sugar with the same pattern at (0.92, -0.68), tilting to +80 and growing sugar_layer
	/// over 3 s. It then prepares b1, b2 and b3 for the plate step and enables the plate.
	/// </summary>
	public IEnumerator sugar_action()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 20;
		iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash(new object[]
		{
			"x",
			0.92f,
			"y",
			-0.68f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(GameObject.Find("sugar"), iTween.Hash(new object[]
		{
			"z",
			80f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutQuad
		}));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("sugar_p").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sugar_p").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(GameObject.Find("sugar_layer"), iTween.Hash(new object[]
		{
			"x",
			1f,
			"y",
			1f,
			"time",
			3f,
			"easeType",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(3f);
		GameObject.Find("sugar_p").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("sugar_p").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.7f);
		iTween.RotateTo(GameObject.Find("sugar"), iTween.Hash(new object[]
		{
			"z",
			0f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutQuad
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash(new object[]
		{
			"x",
			-7f,
			"y",
			-0.33f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		// Unlike the earlier pours, big_frnt goes back to 14 before the final 0.5 s wait, while
		// sugar is still moving out.
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 14;
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("plate").AddComponent<Drag>();
		GameObject.Find("plate").AddComponent<bouncyEffect>();
		// Order 16 puts b1, b2 and b3 above renderers at 14 or lower, but under big_frnt whenever
		// a step raises it to 20. The plate step lowers them to 13 after they have been dropped.
		GameObject.Find("b1").GetComponent<SpriteRenderer>().sortingOrder = 16;
		GameObject.Find("b2").GetComponent<SpriteRenderer>().sortingOrder = 16;
		GameObject.Find("b3").GetComponent<SpriteRenderer>().sortingOrder = 16;
		yield break;
	}

	/// <summary>
	/// Tips the plate: it moves to (0.68, -0.79) and tilts to 26. Then b3, b1 and b2 drop one at a
	/// time to local targets with a bounce, and put_s plays as each one lands.
	/// </summary>
	public IEnumerator plate()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 20;
		iTween.MoveTo(GameObject.Find("plate"), iTween.Hash(new object[]
		{
			"x",
			0.68f,
			"y",
			-0.79f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(GameObject.Find("plate"), iTween.Hash(new object[]
		{
			"z",
			26f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutQuad
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("b3"), iTween.Hash(new object[]
		{
			"x",
			-1.72f,
			"y",
			-0.78f,
			"islocal",
			true,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBounce
		}));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("put_s").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("b1"), iTween.Hash(new object[]
		{
			"x",
			-0.56f,
			"y",
			-1.03f,
			"islocal",
			true,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBounce
		}));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("put_s").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("b2"), iTween.Hash(new object[]
		{
			"x",
			-0.97f,
			"y",
			-0.67f,
			"islocal",
			true,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBounce
		}));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("put_s").GetComponent<AudioSource>().Play();
		// After its bounce, b2 is placed directly at local (0.123, -1.687) instead of its tween
		// end point (-0.97, -0.67). The 0.5 s wait before this equals the tween time, so the snap
		// lands after the bounce.
		GameObject.Find("b2").transform.localPosition = new Vector2(0.123f, -1.687f);
		yield return new WaitForSeconds(0.1f);
		// Removing the parent keeps b1, b2 and b3 where they are when the plate tilts back and
		// leaves for x -7. From here on their localPosition is a world position.
		GameObject.Find("b1").transform.parent = null;
		GameObject.Find("b2").transform.parent = null;
		GameObject.Find("b3").transform.parent = null;
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(GameObject.Find("plate"), iTween.Hash(new object[]
		{
			"z",
			0f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutQuad
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("plate"), iTween.Hash(new object[]
		{
			"x",
			-7f,
			"y",
			-0.79f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("b1").GetComponent<SpriteRenderer>().sortingOrder = 13;
		GameObject.Find("b2").GetComponent<SpriteRenderer>().sortingOrder = 13;
		GameObject.Find("b3").GetComponent<SpriteRenderer>().sortingOrder = 13;
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 14;
		// Every flavour branch enables the same object, vanilla, so the vanilla coroutine is the
		// next step for any flavour. Because AddComponent adds a new component each call, each
		// extra true flag gives vanilla one more Drag and one more bouncyEffect.
		if (GameManager.Instance.vanilla)
		{
			GameObject.Find("vanilla").AddComponent<Drag>();
			GameObject.Find("vanilla").AddComponent<bouncyEffect>();
		}
		if (GameManager.Instance.chocolate)
		{
			GameObject.Find("vanilla").AddComponent<Drag>();
			GameObject.Find("vanilla").AddComponent<bouncyEffect>();
		}
		if (GameManager.Instance.apple)
		{
			GameObject.Find("vanilla").AddComponent<Drag>();
			GameObject.Find("vanilla").AddComponent<bouncyEffect>();
		}
		if (GameManager.Instance.pineapple)
		{
			GameObject.Find("vanilla").AddComponent<Drag>();
			GameObject.Find("vanilla").AddComponent<bouncyEffect>();
		}
		if (GameManager.Instance.strawberry)
		{
			GameObject.Find("vanilla").AddComponent<Drag>();
			GameObject.Find("vanilla").AddComponent<bouncyEffect>();
		}
		yield break;
	}

	/// <summary>
	/// Pours the object named vanilla at (1.563, -0.12), tilting it to 80, and scales v_layer to
	/// 0.95 over 3 s. It then drops mixer in and enables it.
	/// </summary>
	public IEnumerator vanilla()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 20;
		iTween.MoveTo(GameObject.Find("vanilla"), iTween.Hash(new object[]
		{
			"x",
			1.563f,
			"y",
			-0.12f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(GameObject.Find("vanilla"), iTween.Hash(new object[]
		{
			"z",
			80f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutQuad
		}));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("vanilla_p").GetComponent<ParticleSystem>().Play();
		GameObject.Find("vanilla_p").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(GameObject.Find("v_layer"), iTween.Hash(new object[]
		{
			"x",
			0.95f,
			"y",
			0.95f,
			"time",
			3f,
			"easeType",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(3f);
		GameObject.Find("vanilla_p").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("vanilla_p").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.7f);
		iTween.RotateTo(GameObject.Find("vanilla"), iTween.Hash(new object[]
		{
			"z",
			0f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutQuad
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("vanilla"), iTween.Hash(new object[]
		{
			"x",
			-7f,
			"y",
			-0.33f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 14;
		// The mixer bounces in to (2.75, -2.75) and gets Drag only after the 0.5 s drop, so it
		// cannot be picked up mid-bounce.
		iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash(new object[]
		{
			"x",
			2.75f,
			"y",
			-2.75f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBounce
		}));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("mixer").AddComponent<Drag>();
		GameObject.Find("mixer").AddComponent<bouncyEffect>();
		yield break;
	}

	/// <summary>
	/// Runs the mixer for 7 s. It places the mixer at (0.044, -0.83) and spins it back and forth,
	/// twists the egg layers and b1 to b3, shrinks the egg layers, and runs loop for the blending
	/// effects. It then lifts the mixer away, shows the chosen flavour's mixture, drops in
	/// cake_tray and enables big_bowl.
	/// </summary>
	public IEnumerator mixer()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 20;
		iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash(new object[]
		{
			"x",
			0.044f,
			"y",
			-0.83f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutQuad
		}));
		yield return new WaitForSeconds(0.5f);
		// Setting z 70 directly gives the ping-pong tween below a fixed start angle, so it swings
		// between 70 and 130 every 0.1 s.
		GameObject.Find("mixer").transform.localRotation = Quaternion.Euler(0f, 0f, 70f);
		yield return new WaitForSeconds(0.1f);
		iTween.RotateTo(GameObject.Find("mixer"), iTween.Hash(new object[]
		{
			"z",
			130f,
			"time",
			0.1f,
			"easeType",
			iTween.EaseType.linear,
			"loopType",
			iTween.LoopType.pingPong
		}));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("blend_s").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.2f);
		// loop reads these _2dxFX_Twist components with GetComponent, so they must be added before
		// loop starts; otherwise its Distortion lines would throw.
		GameObject.Find("egg_layer1").AddComponent<_2dxFX_Twist>();
		GameObject.Find("egg_layer2").AddComponent<_2dxFX_Twist>();
		GameObject.Find("egg_layer3").AddComponent<_2dxFX_Twist>();
		GameObject.Find("b1").AddComponent<_2dxFX_Twist>();
		GameObject.Find("b2").AddComponent<_2dxFX_Twist>();
		GameObject.Find("b3").AddComponent<_2dxFX_Twist>();
		iTween.ScaleTo(GameObject.Find("egg_layer1"), iTween.Hash(new object[]
		{
			"x",
			0f,
			"y",
			0f,
			"time",
			7f,
			"easeType",
			iTween.EaseType.linear
		}));
		iTween.ScaleTo(GameObject.Find("egg_layer2"), iTween.Hash(new object[]
		{
			"x",
			0f,
			"y",
			0f,
			"time",
			7f,
			"easeType",
			iTween.EaseType.linear
		}));
		iTween.ScaleTo(GameObject.Find("egg_layer3"), iTween.Hash(new object[]
		{
			"x",
			0f,
			"y",
			0f,
			"time",
			7f,
			"easeType",
			iTween.EaseType.linear
		}));
		// loop restarts itself, so only StopCoroutine with the same string ends it. The 7 s wait
		// matches the egg-layer shrink. At about 0.2 s per pass, loop runs roughly 35 times,
		// adding about 3.5 to each Distortion and moving the alphas by about 0.35.
		base.StartCoroutine("loop");
		yield return new WaitForSeconds(7f);
		base.StopCoroutine("loop");
		// Pausing stops the endless ping-pong rotation on the mixer before it is moved up to y 7.
		iTween.Pause(GameObject.Find("mixer"));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("blend_s").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash(new object[]
		{
			"x",
			0.156f,
			"y",
			7f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.linear
		}));
		GameObject.Find("blend_p").GetComponent<ParticleSystem>().Play();
		GameObject.Find("blend_p").GetComponent<AudioSource>().Play();
		// mixture and the three b pieces are hidden by zero scale. The chosen flavour's mixture is
		// then set fully opaque, whatever alpha loop had reached.
		GameObject.Find("mixture").transform.localScale = new Vector2(0f, 0f);
		GameObject.Find("b1").transform.localScale = new Vector2(0f, 0f);
		GameObject.Find("b2").transform.localScale = new Vector2(0f, 0f);
		GameObject.Find("b3").transform.localScale = new Vector2(0f, 0f);
		if (GameManager.Instance.vanilla)
		{
			GameObject.Find("vanilla_mixture").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		if (GameManager.Instance.chocolate)
		{
			GameObject.Find("chocolate_mixture").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		if (GameManager.Instance.apple)
		{
			GameObject.Find("apple_mixture").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		if (GameManager.Instance.pineapple)
		{
			GameObject.Find("pineapple_mixture").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		if (GameManager.Instance.strawberry)
		{
			GameObject.Find("strawberry_mixture").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		yield return new WaitForSeconds(0.5f);
		// The cake tray bounces in to (-2.75, -1.88) here, well before the Mirror stages make it
		// draggable.
		iTween.MoveTo(GameObject.Find("cake_tray"), iTween.Hash(new object[]
		{
			"x",
			-2.75f,
			"y",
			-1.88f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBounce
		}));
		// mixture is destroyed after it has been hidden, and no later step looks it up by name.
		UnityEngine.Object.Destroy(GameObject.Find("mixture"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("big_bowl").AddComponent<Drag>();
		GameObject.Find("big_bowl").AddComponent<bouncyEffect>();
		yield break;
	}

	/// <summary>
	/// Pours the batter. big_bowl comes to (-1.56, -0.14) and is tilted to 70; the chosen flavour's
	/// particles play while its mixture shrinks to zero and its layer grows to full size over 3 s.
	/// The bowl then leaves upward to y 8, the oven drops in, and the Mirror button and its
	/// indicator are enabled.
	/// </summary>
	public IEnumerator big_bowl()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("big_bowl"), iTween.Hash(new object[]
		{
			"x",
			-1.56f,
			"y",
			-0.14f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		// The new orders put the bowl at 2, the mixtures at 8 and big_frnt at 10, all under
		// tray_frnt at 13.
		GameObject.Find("big_bowl").GetComponent<SpriteRenderer>().sortingOrder = 2;
		GameObject.Find("big_frnt").GetComponent<SpriteRenderer>().sortingOrder = 10;
		GameObject.Find("tray_frnt").GetComponent<SpriteRenderer>().sortingOrder = 13;
		// All five mixtures are reordered, not only the chosen one, so every one of these names
		// must exist and be active in the scene.
		GameObject.Find("apple_mixture").GetComponent<SpriteRenderer>().sortingOrder = 8;
		GameObject.Find("chocolate_mixture").GetComponent<SpriteRenderer>().sortingOrder = 8;
		GameObject.Find("pineapple_mixture").GetComponent<SpriteRenderer>().sortingOrder = 8;
		GameObject.Find("strawberry_mixture").GetComponent<SpriteRenderer>().sortingOrder = 8;
		GameObject.Find("vanilla_mixture").GetComponent<SpriteRenderer>().sortingOrder = 8;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(GameObject.Find("big_bowl"), iTween.Hash(new object[]
		{
			"z",
			70f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.5f);
		// Each true flag starts its own particles and sound. With several flags true, several
		// pours run at once, and the matching checks after the 3 s wait stop each of them.
		if (GameManager.Instance.vanilla)
		{
			GameObject.Find("v_p").GetComponent<ParticleSystem>().Play();
			GameObject.Find("v_p").GetComponent<AudioSource>().Play();
		}
		if (GameManager.Instance.chocolate)
		{
			GameObject.Find("c_p").GetComponent<ParticleSystem>().Play();
			GameObject.Find("c_p").GetComponent<AudioSource>().Play();
		}
		if (GameManager.Instance.apple)
		{
			GameObject.Find("a_p").GetComponent<ParticleSystem>().Play();
			GameObject.Find("a_p").GetComponent<AudioSource>().Play();
		}
		if (GameManager.Instance.pineapple)
		{
			GameObject.Find("p_p").GetComponent<ParticleSystem>().Play();
			GameObject.Find("p_p").GetComponent<AudioSource>().Play();
		}
		if (GameManager.Instance.strawberry)
		{
			GameObject.Find("s_p").GetComponent<ParticleSystem>().Play();
			GameObject.Find("s_p").GetComponent<AudioSource>().Play();
		}
		yield return new WaitForSeconds(0.5f);
		if (GameManager.Instance.vanilla)
		{
			iTween.ScaleTo(GameObject.Find("vanilla_mixture"), iTween.Hash(new object[]
			{
				"x",
				0f,
				"y",
				0f,
				"time",
				3f,
				"easeType",
				iTween.EaseType.linear
			}));
			iTween.ScaleTo(GameObject.Find("vanilla_layer"), iTween.Hash(new object[]
			{
				"x",
				1f,
				"y",
				1f,
				"time",
				3f,
				"easeType",
				iTween.EaseType.linear
			}));
		}
		if (GameManager.Instance.chocolate)
		{
			iTween.ScaleTo(GameObject.Find("chocolate_mixture"), iTween.Hash(new object[]
			{
				"x",
				0f,
				"y",
				0f,
				"time",
				3f,
				"easeType",
				iTween.EaseType.linear
			}));
			iTween.ScaleTo(GameObject.Find("chocolate_layer"), iTween.Hash(new object[]
			{
				"x",
				1f,
				"y",
				1f,
				"time",
				3f,
				"easeType",
				iTween.EaseType.linear
			}));
		}
		if (GameManager.Instance.apple)
		{
			iTween.ScaleTo(GameObject.Find("apple_mixture"), iTween.Hash(new object[]
			{
				"x",
				0f,
				"y",
				0f,
				"time",
				3f,
				"easeType",
				iTween.EaseType.linear
			}));
			iTween.ScaleTo(GameObject.Find("apple_layer"), iTween.Hash(new object[]
			{
				"x",
				1f,
				"y",
				1f,
				"time",
				3f,
				"easeType",
				iTween.EaseType.linear
			}));
		}
		if (GameManager.Instance.pineapple)
		{
			iTween.ScaleTo(GameObject.Find("pineapple_mixture"), iTween.Hash(new object[]
			{
				"x",
				0f,
				"y",
				0f,
				"time",
				3f,
				"easeType",
				iTween.EaseType.linear
			}));
			iTween.ScaleTo(GameObject.Find("pineapple_layer"), iTween.Hash(new object[]
			{
				"x",
				1f,
				"y",
				1f,
				"time",
				3f,
				"easeType",
				iTween.EaseType.linear
			}));
		}
		if (GameManager.Instance.strawberry)
		{
			iTween.ScaleTo(GameObject.Find("strawberry_mixture"), iTween.Hash(new object[]
			{
				"x",
				0f,
				"y",
				0f,
				"time",
				3f,
				"easeType",
				iTween.EaseType.linear
			}));
			iTween.ScaleTo(GameObject.Find("strawberry_layer"), iTween.Hash(new object[]
			{
				"x",
				1f,
				"y",
				1f,
				"time",
				3f,
				"easeType",
				iTween.EaseType.linear
			}));
		}
		// The 3 s wait equals the mixture and layer tweens, so the particles stop when the layer
		// reaches full size.
		yield return new WaitForSeconds(3f);
		if (GameManager.Instance.vanilla)
		{
			GameObject.Find("v_p").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("v_p").GetComponent<AudioSource>().Stop();
		}
		if (GameManager.Instance.chocolate)
		{
			GameObject.Find("c_p").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("c_p").GetComponent<AudioSource>().Stop();
		}
		if (GameManager.Instance.apple)
		{
			GameObject.Find("a_p").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("a_p").GetComponent<AudioSource>().Stop();
		}
		if (GameManager.Instance.pineapple)
		{
			GameObject.Find("p_p").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("p_p").GetComponent<AudioSource>().Stop();
		}
		if (GameManager.Instance.strawberry)
		{
			GameObject.Find("s_p").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("s_p").GetComponent<AudioSource>().Stop();
		}
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(GameObject.Find("big_bowl"), iTween.Hash(new object[]
		{
			"z",
			0f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeInBack
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("big_bowl"), iTween.Hash(new object[]
		{
			"x",
			-1.56f,
			"y",
			8f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("oven"), iTween.Hash(new object[]
		{
			"x",
			1.2f,
			"y",
			-1.31f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBounce
		}));
		yield return new WaitForSeconds(0.5f);
		// Enabling Mirror here makes the first Mirror stage reachable; until now the button stays
		// as the scene left it.
		GameObject.Find("Mirror").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ind_mirror").transform.localScale = new Vector2(1f, 1f);
		yield break;
	}

	/// <summary>
	/// One pass of the mixing effect, about 0.2 s long. It flips the oil, flour, sugar and v layers
	/// horizontally for 0.1 s and adds 0.1 to each twist's Distortion. It lowers the three base
	/// layers' alpha by 0.01 and, for each true flag, fades v_layer and raises that flavour's
	/// mixture alpha by 0.01.
	/// </summary>
	private IEnumerator loop()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("oil_layer").transform.localScale = new Vector2(-1f, 1f);
		GameObject.Find("flour_layer").transform.localScale = new Vector2(-1f, 1f);
		GameObject.Find("sugar_layer").transform.localScale = new Vector2(-1f, 1f);
		GameObject.Find("v_layer").transform.localScale = new Vector2(-1f, 1f);
		GameObject.Find("egg_layer1").GetComponent<_2dxFX_Twist>().Distortion += 0.1f;
		GameObject.Find("egg_layer2").GetComponent<_2dxFX_Twist>().Distortion += 0.1f;
		GameObject.Find("egg_layer3").GetComponent<_2dxFX_Twist>().Distortion += 0.1f;
		GameObject.Find("b1").GetComponent<_2dxFX_Twist>().Distortion += 0.1f;
		GameObject.Find("b2").GetComponent<_2dxFX_Twist>().Distortion += 0.1f;
		GameObject.Find("b3").GetComponent<_2dxFX_Twist>().Distortion += 0.1f;
		// Each colour is rebuilt with white RGB, so any tint on these renderers becomes white
		// while the alpha steps down.
		GameObject.Find("oil_layer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("oil_layer").GetComponent<SpriteRenderer>().color.a - 0.01f);
		GameObject.Find("flour_layer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("flour_layer").GetComponent<SpriteRenderer>().color.a - 0.01f);
		GameObject.Find("sugar_layer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("sugar_layer").GetComponent<SpriteRenderer>().color.a - 0.01f);
		// Every flavour branch fades v_layer. With k flags true it loses 0.01 times k per pass,
		// for example 0.02 with two flags.
		if (GameManager.Instance.vanilla)
		{
			GameObject.Find("v_layer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("v_layer").GetComponent<SpriteRenderer>().color.a - 0.01f);
			GameObject.Find("vanilla_mixture").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("vanilla_mixture").GetComponent<SpriteRenderer>().color.a + 0.01f);
		}
		if (GameManager.Instance.chocolate)
		{
			GameObject.Find("v_layer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("v_layer").GetComponent<SpriteRenderer>().color.a - 0.01f);
			GameObject.Find("chocolate_mixture").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("chocolate_mixture").GetComponent<SpriteRenderer>().color.a + 0.01f);
		}
		if (GameManager.Instance.apple)
		{
			GameObject.Find("v_layer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("v_layer").GetComponent<SpriteRenderer>().color.a - 0.01f);
			GameObject.Find("apple_mixture").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("apple_mixture").GetComponent<SpriteRenderer>().color.a + 0.01f);
		}
		if (GameManager.Instance.pineapple)
		{
			GameObject.Find("v_layer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("v_layer").GetComponent<SpriteRenderer>().color.a - 0.01f);
			GameObject.Find("pineapple_mixture").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("pineapple_mixture").GetComponent<SpriteRenderer>().color.a + 0.01f);
		}
		if (GameManager.Instance.strawberry)
		{
			GameObject.Find("v_layer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("v_layer").GetComponent<SpriteRenderer>().color.a - 0.01f);
			GameObject.Find("strawberry_mixture").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("strawberry_mixture").GetComponent<SpriteRenderer>().color.a + 0.01f);
		}
		yield return new WaitForSeconds(0.1f);
		// Scale 1 undoes the flip, so each pass flickers the layers. v_layer, which vanilla scaled
		// to 0.95, ends every pass at 1.
		GameObject.Find("oil_layer").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("flour_layer").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("sugar_layer").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("v_layer").transform.localScale = new Vector2(1f, 1f);
		// The next pass starts from inside this one, so only one pass is waiting at any time.
		// StopCoroutine("loop") in mixer ends whichever pass is current.
		base.StartCoroutine("loop");
		yield break;
	}

	private void Mirror()
	{
		// counter is raised before the checks, so the first call runs stage 1.
		this.counter++;
		// Stage 1 raises the tray and flavour layers above the bowl's front and slides Mirror out
		// to local (-6.22, -0.45). It also disables Mirror and makes cake_tray draggable; the
		// cake_tray step then re-enables Mirror.
		if (this.counter == 1)
		{
			GameObject.Find("cake_tray").GetComponent<SpriteRenderer>().sortingOrder = 11;
			GameObject.Find("tray_frnt").GetComponent<SpriteRenderer>().sortingOrder = 15;
			GameObject.Find("pineapple_layer").GetComponent<SpriteRenderer>().sortingOrder = 12;
			GameObject.Find("chocolate_layer").GetComponent<SpriteRenderer>().sortingOrder = 12;
			GameObject.Find("apple_layer").GetComponent<SpriteRenderer>().sortingOrder = 12;
			GameObject.Find("strawberry_layer").GetComponent<SpriteRenderer>().sortingOrder = 12;
			GameObject.Find("vanilla_layer").GetComponent<SpriteRenderer>().sortingOrder = 12;
			GameObject.Find("Mirror").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("ind_mirror").transform.localScale = new Vector2(0f, 0f);
			iTween.MoveTo(GameObject.Find("Mirror"), iTween.Hash(new object[]
			{
				"x",
				-6.22f,
				"y",
				-0.45f,
				"islocal",
				true,
				"time",
				1f,
				"easeType",
				iTween.EaseType.easeOutBounce
			}));
			GameObject.Find("cake_tray").AddComponent<Drag>();
			GameObject.Find("cake_tray").AddComponent<bouncyEffect>();
		}
		// Stage 2 draws Mirror at order 21 and moves it to local x -2.411, then enables btn and
		// its indicator. Mirror stays disabled until w8 enables it again after baking.
		if (this.counter == 2)
		{
			GameObject.Find("Mirror").GetComponent<SpriteRenderer>().sortingOrder = 21;
			GameObject.Find("Mirror").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("ind_mirror").transform.localScale = new Vector2(0f, 0f);
			iTween.MoveTo(GameObject.Find("Mirror"), iTween.Hash(new object[]
			{
				"x",
				-2.411f,
				"y",
				-0.45f,
				"islocal",
				true,
				"time",
				1f,
				"easeType",
				iTween.EaseType.easeOutBounce
			}));
			GameObject.Find("btn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("ind_btn1").transform.localScale = new Vector2(1f, 1f);
		}
		// Stage 3 stops the oven sound that btn started, slides Mirror back out, hides rct2 and
		// starts final by name.
		if (this.counter == 3)
		{
			GameObject.Find("oven_s").GetComponent<AudioSource>().Stop();
			GameObject.Find("Mirror").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("ind_mirror").transform.localScale = new Vector2(0f, 0f);
			iTween.MoveTo(GameObject.Find("Mirror"), iTween.Hash(new object[]
			{
				"x",
				-6.22f,
				"y",
				-0.45f,
				"islocal",
				true,
				"time",
				1f,
				"easeType",
				iTween.EaseType.easeOutBounce
			}));
			GameObject.Find("rct2").transform.localScale = new Vector2(0f, 0f);
			base.StartCoroutine("final");
		}
	}

	/// <summary>
	/// Moves the tray to local (0.74, -1.798) over 0.75 s. It enables the Mirror button and shows
	/// ind_mirror only after that move has ended.
	/// </summary>
	public IEnumerator cake_tray()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("cake_tray"), iTween.Hash(new object[]
		{
			"x",
			0.74f,
			"y",
			-1.798f,
			"islocal",
			true,
			"time",
			0.75f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.75f);
		GameObject.Find("Mirror").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ind_mirror").transform.localScale = new Vector2(1f, 1f);
		yield break;
	}

	/// <summary>
	/// Starts baking: it disables btn and hides its indicator, turns btn to local z -50, plays
	/// oven_s, and stretches the chosen flavour's layer to (0.9, 1.4) over 5 s. during is invoked
	/// at 5.1 s, just after the stretch ends, so its scale reset comes after the tween.
	/// </summary>
	public void btn()
	{
		GameObject.Find("btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ind_btn1").transform.localScale = new Vector2(0f, 0f);
		// backs is set to 1.05 here and to 1 at the end of this same call, so the next rendered
		// frame sees scale 1.
		GameObject.Find("backs").transform.localScale = new Vector2(1.05f, 1.05f);
		iTween.RotateTo(GameObject.Find("btn"), iTween.Hash(new object[]
		{
			"z",
			-50f,
			"islocal",
			true,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		GameObject.Find("oven_s").GetComponent<AudioSource>().Play();
		if (GameManager.Instance.vanilla)
		{
			iTween.ScaleTo(GameObject.Find("vanilla_layer"), iTween.Hash(new object[]
			{
				"x",
				0.9f,
				"y",
				1.4f,
				"islocal",
				true,
				"time",
				5f,
				"easeType",
				iTween.EaseType.linear
			}));
		}
		if (GameManager.Instance.strawberry)
		{
			iTween.ScaleTo(GameObject.Find("strawberry_layer"), iTween.Hash(new object[]
			{
				"x",
				0.9f,
				"y",
				1.4f,
				"islocal",
				true,
				"time",
				5f,
				"easeType",
				iTween.EaseType.linear
			}));
		}
		if (GameManager.Instance.apple)
		{
			iTween.ScaleTo(GameObject.Find("apple_layer"), iTween.Hash(new object[]
			{
				"x",
				0.9f,
				"y",
				1.4f,
				"islocal",
				true,
				"time",
				5f,
				"easeType",
				iTween.EaseType.linear
			}));
		}
		if (GameManager.Instance.chocolate)
		{
			iTween.ScaleTo(GameObject.Find("chocolate_layer"), iTween.Hash(new object[]
			{
				"x",
				0.9f,
				"y",
				1.4f,
				"islocal",
				true,
				"time",
				5f,
				"easeType",
				iTween.EaseType.linear
			}));
		}
		if (GameManager.Instance.pineapple)
		{
			iTween.ScaleTo(GameObject.Find("pineapple_layer"), iTween.Hash(new object[]
			{
				"x",
				0.9f,
				"y",
				1.4f,
				"islocal",
				true,
				"time",
				5f,
				"easeType",
				iTween.EaseType.linear
			}));
		}
		GameObject.Find("backs").transform.localScale = new Vector2(1f, 1f);
		base.Invoke("during", 5.1f);
	}

	/// <summary>
	/// Runs 5.1 s after btn. For each true flag it puts the baked sprite into that flavour's layer,
	/// resets the scale to 1 and places the layer at local (0.01, 0.3), then schedules w8 5 s
	/// later.
	/// </summary>
	private void during()
	{
		if (GameManager.Instance.vanilla)
		{
			GameObject.Find("vanilla_layer").GetComponent<SpriteRenderer>().sprite = this.v;
			GameObject.Find("vanilla_layer").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("vanilla_layer").transform.localPosition = new Vector2(0.01f, 0.3f);
		}
		if (GameManager.Instance.strawberry)
		{
			GameObject.Find("strawberry_layer").GetComponent<SpriteRenderer>().sprite = this.s;
			GameObject.Find("strawberry_layer").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("strawberry_layer").transform.localPosition = new Vector2(0.01f, 0.3f);
		}
		if (GameManager.Instance.apple)
		{
			GameObject.Find("apple_layer").GetComponent<SpriteRenderer>().sprite = this.a;
			GameObject.Find("apple_layer").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("apple_layer").transform.localPosition = new Vector2(0.01f, 0.3f);
		}
		if (GameManager.Instance.chocolate)
		{
			GameObject.Find("chocolate_layer").GetComponent<SpriteRenderer>().sprite = this.c;
			GameObject.Find("chocolate_layer").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("chocolate_layer").transform.localPosition = new Vector2(0.01f, 0.3f);
		}
		if (GameManager.Instance.pineapple)
		{
			GameObject.Find("pineapple_layer").GetComponent<SpriteRenderer>().sprite = this.p;
			GameObject.Find("pineapple_layer").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pineapple_layer").transform.localPosition = new Vector2(0.01f, 0.3f);
		}
		base.Invoke("w8", 5f);
	}

	/// <summary>
	/// Runs 5 s after during. It hides backs and re-enables Mirror with its indicator, so the next
	/// Mirror call reaches stage 3.
	/// </summary>
	private void w8()
	{
		GameObject.Find("backs").transform.localScale = new Vector2(0f, 0f);
		GameObject.Find("Mirror").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ind_mirror").transform.localScale = new Vector2(1f, 1f);
	}

	/// <summary>
	/// Runs after Mirror stage 3. One second in, it plays taskparticles with its sound and task_s.
	/// After 3 more seconds it slides next in to x 4.06 over 0.75 s; the last wait ends when that
	/// slide does.
	/// </summary>
	private IEnumerator final()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("taskparticles").GetComponent<AudioSource>().Play();
		GameObject.Find("task_s").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash(new object[]
		{
			"x",
			4.06f,
			"time",
			0.75f,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		yield return new WaitForSeconds(0.75f);
		yield break;
	}

	/// <summary>
	/// After the Show_Interstatial call, loads the scene one build index above the current one, for
	/// example index 4 from index 3.
	/// </summary>
	private void next()
	{
		ElneRexAds.Show_Interstatial();
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	private void Update()
	{
	}
}
