/*
 * Lets the player drag a sprite with the mouse and handles a fixed set of named kitchen and shop
 * items. OnMouseDown records the grab offset and the start position, plays a pick sound, lifts the
 * sprite in sorting order and shows a matching indicator object. OnMouseDrag moves the sprite each
 * frame and checks it against a target rectangle's renderer bounds; a hit removes the sprite's own
 * Drag and BoxCollider2D and passes control to the "making" or "shoping" object. OnMouseUp snaps
 * the sprite back to the stored start, restores its sorting order and hides the indicator. Each
 * handler raises its matching event last, and every branch is chosen by comparing the GameObject's
 * name with fixed strings.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity only sends the OnMouse callbacks to objects that have a collider, so a BoxCollider2D is
/// required here. The drop branches destroy that collider, which ends all further mouse interaction
/// with the item.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour
{
  public GameObject Rect1;
  /// <summary>
  /// Only its z is read. It is the depth passed to ScreenToWorldPoint in both OnMouseDown and
  /// OnMouseDrag, so both conversions use the same depth and the stored offset stays consistent
  /// between them.
  /// </summary>
  private Vector3 screenPoint;
  /// <summary>
  /// The grab offset: object position minus the pointer's world position at press time. Adding it
  /// back while dragging keeps the sprite from jumping so its pivot sits under the pointer.
  /// Example: object at x=2, y=1 and pointer at x=1.5, y=0.5 gives offset (0.5, 0.5), so moving the
  /// pointer to (3, 2) places the object at (3.5, 2.5).
  /// </summary>
  private Vector3 offset;
  /// <summary>
  /// Static, so a single value is shared by every Drag instance. It is written on press and read on
  /// release, which ties it to the most recent press on any draggable item. As a Vector2 it keeps
  /// only x and y.
  /// </summary>
  public static Vector2 setPosOnUP;
  /// <summary>
  /// Raised at the end of OnMouseDown, after the item-specific work. If nothing is subscribed, the
  /// null check skips the call.
  /// </summary>
  public event Action ActionDownEvent;

  /// <summary>
  /// Raised at the end of every OnMouseDrag call, including the frame in which a drop into a target
  /// is detected.
  /// </summary>
  public event Action ActionMoveEvent;

  /// <summary>
  /// Raised at the end of OnMouseUp, after the item has been snapped back and its indicator hidden.
  /// </summary>
  public event Action ActionUpEvent;

  private void Start()
  {
    // This is a global input setting, not one tied to this object, so it affects the whole
    // application once any Drag starts.
    Input.multiTouchEnabled = false;
  }

  /// <summary>
  /// Unity calls this once when the press lands on this object's collider. It prepares the drag
  /// state that OnMouseDrag and OnMouseUp rely on.
  /// </summary>
  private void OnMouseDown()
  {
    // Converts the pointer from screen to world space at the stored depth and subtracts it from
    // the current position.
    offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
    // Saves the start position so OnMouseUp can return the item there. The conversion to Vector2
    // drops z.
    Drag.setPosOnUP = this.gameObject.transform.position;
    // Looks up the sound object by name on every press. If the scene has no object called
    // "pick_s", the GetComponent call on the null result throws, and the rest of the handler,
    // including ActionDownEvent, does not run.
    GameObject.Find("pick_s").GetComponent<AudioSource>().Play();
    // Sets the local rotation to identity so the item is held upright, whatever tilt it had before
    // the press.
    this.gameObject.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
    // In each item branch, iTween.Pause stops the object's running tweens so they do not fight the
    // manual positioning. A sortingOrder of 15 draws the item above the other sprites, and scaling
    // the indicator up from zero makes it visible. The bowl indicator uses half scale.
    if (this.gameObject.transform.name == "bowl")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("bowl").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_bowl").transform.localScale = new Vector2(0.5f, 0.5f);
    }
    // Same pattern as the bowl branch, with the oil indicator shown at full scale.
    if (this.gameObject.transform.name == "oil")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("oil").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_oil").transform.localScale = new Vector2(1f, 1f);
    }
    if (this.gameObject.transform.name == "sugar")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("sugar").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_sugar").transform.localScale = new Vector2(1f, 1f);
    }
    if (this.gameObject.transform.name == "plate")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("plate").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_plate").transform.localScale = new Vector2(1f, 1f);
    }
    // The vanilla item shows the indicator named "ind_flavour", not one derived from its own name.
    if (this.gameObject.transform.name == "vanilla")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("vanilla").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_flavour").transform.localScale = new Vector2(1f, 1f);
    }
    // egg1, egg2 and egg3 all show the single shared "ind_egg" indicator.
    if (this.gameObject.transform.name == "egg1")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("egg1").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_egg").transform.localScale = new Vector2(1f, 1f);
    }
    if (this.gameObject.transform.name == "egg2")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("egg2").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_egg").transform.localScale = new Vector2(1f, 1f);
    }
    if (this.gameObject.transform.name == "egg3")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("egg3").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_egg").transform.localScale = new Vector2(1f, 1f);
    }
    // The mixer indicator is shown at 0.7 scale.
    if (this.gameObject.transform.name == "mixer")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("mixer").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_mixer").transform.localScale = new Vector2(0.7f, 0.7f);
    }
    // This branch and the shop items that follow (apple1, eggs, bakingpowder, candy3, milk, oils,
    // sugars, vanillas, flour1) all share "ind_items" at 0.8 scale.
    if (this.gameObject.transform.name == "starw1")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("starw1").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.8f, 0.8f);
    }
    if (this.gameObject.transform.name == "apple1")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("apple1").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.8f, 0.8f);
    }
    if (this.gameObject.transform.name == "eggs")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("eggs").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.8f, 0.8f);
    }
    if (this.gameObject.transform.name == "bakingpowder")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("bakingpowder").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.8f, 0.8f);
    }
    if (this.gameObject.transform.name == "candy3")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("candy3").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.8f, 0.8f);
    }
    if (this.gameObject.transform.name == "milk")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("milk").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.8f, 0.8f);
    }
    if (this.gameObject.transform.name == "oils")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("oils").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.8f, 0.8f);
    }
    if (this.gameObject.transform.name == "sugars")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("sugars").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.8f, 0.8f);
    }
    if (this.gameObject.transform.name == "vanillas")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("vanillas").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.8f, 0.8f);
    }
    if (this.gameObject.transform.name == "flour1")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("flour1").GetComponent<SpriteRenderer>().sortingOrder = 15;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.8f, 0.8f);
    }
    // big_bowl is lifted only to order 12, the same value OnMouseUp restores, so its draw order
    // does not change across a drag.
    if (this.gameObject.transform.name == "big_bowl")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("big_bowl").GetComponent<SpriteRenderer>().sortingOrder = 12;
      GameObject.Find("ind_big").transform.localScale = new Vector2(1f, 1f);
    }
    // cake_tray pauses its tweens and shows its indicator, but its sorting order is left
    // untouched.
    if (this.gameObject.transform.name == "cake_tray")
    {
      iTween.Pause(this.gameObject);
      GameObject.Find("ind_cake").transform.localScale = new Vector2(0.7f, 0.7f);
    }
    // The event is raised only after the branches above have run, so subscribers see the paused
    // tweens and the shown indicator.
    if (this.ActionDownEvent == null)
      return;
    this.ActionDownEvent();
  }

  /// <summary>
  /// Unity calls this every frame while the button is held after a press on this object. The object
  /// is moved first, then tested against its drop target.
  /// </summary>
  private void OnMouseDrag()
  {
    // This is the same conversion as on press, plus the saved offset, so the grab point stays
    // under the pointer.
    Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z)) + this.offset;
    this.gameObject.transform.position = curPosition;
    // The drop test uses strict inequalities against the world-space bounds of the "rct" renderer,
    // and z is not checked. Example: with bounds min (-1, -1) and max (1, 1), a position of (0.5,
    // 1.0) fails because y is not below 1, while (0.5, 0.99) triggers the drop.
    if (this.gameObject.transform.name == "bowl" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      // Destroy takes effect at the end of the frame, so the rest of this call, including
      // ActionMoveEvent, still runs. Afterwards OnMouseUp no longer runs for this item. It
      // therefore stays where it was dropped, keeps sortingOrder 15, and its tweens stay paused
      // unless the started routine changes them.
      UnityEngine.Object.Destroy(GameObject.Find("bowl").GetComponent<Drag>());
      // Removing the collider stops further mouse events on this object, so the drop can only fire
      // once per item.
      UnityEngine.Object.Destroy(GameObject.Find("bowl").GetComponent<BoxCollider2D>());
      // Hides the indicator here, because OnMouseUp will not run to hide it.
      GameObject.Find("ind_bowl").transform.localScale = new Vector2(0.0f, 0.0f);
      // The string form of StartCoroutine runs a coroutine method with this name on the "making"
      // component. The name must match one of that component's methods exactly, and the coroutine
      // stops if that component is disabled or destroyed.
      GameObject.Find("making").GetComponent<making>().StartCoroutine("bowl_action");
    }
    // Same drop handling as the bowl, starting the "oil_action" routine.
    if (this.gameObject.transform.name == "oil" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("oil").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("oil").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_oil").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("making").GetComponent<making>().StartCoroutine("oil_action");
    }
    // Same drop handling, starting "sugar_action".
    if (this.gameObject.transform.name == "sugar" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("sugar").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("sugar").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_sugar").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("making").GetComponent<making>().StartCoroutine("sugar_action");
    }
    // All three eggs hide the shared "ind_egg". Pressing another egg later shows it again through
    // OnMouseDown.
    if (this.gameObject.transform.name == "egg1" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("egg1").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("egg1").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_egg").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("making").GetComponent<making>().StartCoroutine("egg1");
    }
    if (this.gameObject.transform.name == "egg2" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("egg2").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("egg2").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_egg").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("making").GetComponent<making>().StartCoroutine("egg2");
    }
    if (this.gameObject.transform.name == "egg3" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("egg3").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("egg3").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_egg").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("making").GetComponent<making>().StartCoroutine("egg3");
    }
    // The plate, vanilla and mixer drops start coroutines that are named after the item itself.
    if (this.gameObject.transform.name == "plate" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("plate").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("plate").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_plate").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("making").GetComponent<making>().StartCoroutine("plate");
    }
    if (this.gameObject.transform.name == "vanilla" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("vanilla").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("vanilla").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_flavour").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("making").GetComponent<making>().StartCoroutine("vanilla");
    }
    if (this.gameObject.transform.name == "mixer" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("mixer").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("mixer").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_mixer").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("making").GetComponent<making>().StartCoroutine("mixer");
    }
    // The shop items call a method on the "shoping" component directly rather than starting a
    // coroutine. That method runs to completion before this handler continues.
    if (this.gameObject.transform.name == "apple1" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("apple1").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("apple1").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("shoping").GetComponent<shoping>().apple1();
    }
    // Same pattern for bakingpowder, calling its shop method by name.
    if (this.gameObject.transform.name == "bakingpowder" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("bakingpowder").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("bakingpowder").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("shoping").GetComponent<shoping>().bakingpowder();
    }
    if (this.gameObject.transform.name == "eggs" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("eggs").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("eggs").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("shoping").GetComponent<shoping>().eggs();
    }
    // The "flour1" item calls the method named flour, not flour1.
    if (this.gameObject.transform.name == "flour1" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("flour1").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("flour1").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("shoping").GetComponent<shoping>().flour();
    }
    // The plural item names map to singular method names: "vanillas" calls vanilla(), "sugars"
    // calls sugar() and "oils" calls oil().
    if (this.gameObject.transform.name == "vanillas" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("vanillas").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("vanillas").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("shoping").GetComponent<shoping>().vanilla();
    }
    if (this.gameObject.transform.name == "sugars" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("sugars").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("sugars").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("shoping").GetComponent<shoping>().sugar();
    }
    if (this.gameObject.transform.name == "oils" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("oils").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("oils").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("shoping").GetComponent<shoping>().oil();
    }
    if (this.gameObject.transform.name == "milk" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("milk").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("milk").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("shoping").GetComponent<shoping>().milk();
    }
    // candy3 and starw1 call methods that share the item's name.
    if (this.gameObject.transform.name == "candy3" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("candy3").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("candy3").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("shoping").GetComponent<shoping>().candy3();
    }
    if (this.gameObject.transform.name == "starw1" && curPosition.x > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("starw1").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("starw1").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("shoping").GetComponent<shoping>().starw1();
    }
    // big_bowl uses a different target, the renderer on "rct1".
    if (this.gameObject.transform.name == "big_bowl" && curPosition.x > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct1").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct1").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("big_bowl").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("big_bowl").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_big").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("making").GetComponent<making>().StartCoroutine("big_bowl");
    }
    // cake_tray drops onto "rct2" and starts the "cake_tray" coroutine.
    if (this.gameObject.transform.name == "cake_tray" && curPosition.x > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.x && (curPosition.y > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.y))
    {
      UnityEngine.Object.Destroy(GameObject.Find("cake_tray").GetComponent<Drag>());
      UnityEngine.Object.Destroy(GameObject.Find("cake_tray").GetComponent<BoxCollider2D>());
      GameObject.Find("ind_cake").transform.localScale = new Vector2(0.0f, 0.0f);
      GameObject.Find("making").GetComponent<making>().StartCoroutine("cake_tray");
    }
    // Subscribers are notified on every drag frame, even after the component has been marked for
    // destruction in this frame.
    if (this.ActionMoveEvent == null)
      return;
    this.ActionMoveEvent();
  }

  /// <summary>
  /// Unity calls this on release when the drag did not end in a drop, since a successful drop
  /// destroys this component first.
  /// </summary>
  private void OnMouseUp()
  {
    // Makes the system cursor visible on every release.
    Cursor.visible = true;
    // Snaps the item back to where it was pressed. Because the stored value is a Vector2, z
    // becomes 0. Example: an item pressed at (2, 1, 5) returns to (2, 1, 0).
    this.gameObject.transform.position = Drag.setPosOnUP;
    // Looks up "drop_s" by name. If it is missing, the call throws and the rest of the release
    // handling is skipped.
    GameObject.Find("drop_s").GetComponent<AudioSource>().Play();
    // Each release branch resumes the tweens paused on press, restores a resting sorting order and
    // scales the indicator back to zero. The bowl, oil, sugar, plate and mixer go back to order
    // 10.
    if (this.gameObject.transform.name == "bowl")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("bowl").GetComponent<SpriteRenderer>().sortingOrder = 10;
      GameObject.Find("ind_bowl").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    if (this.gameObject.transform.name == "oil")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("oil").GetComponent<SpriteRenderer>().sortingOrder = 10;
      GameObject.Find("ind_oil").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    if (this.gameObject.transform.name == "sugar")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("sugar").GetComponent<SpriteRenderer>().sortingOrder = 10;
      GameObject.Find("ind_sugar").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    // The eggs rest at sorting order 4, below the bowl-type items at 10.
    if (this.gameObject.transform.name == "egg1")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("egg1").GetComponent<SpriteRenderer>().sortingOrder = 4;
      GameObject.Find("ind_egg").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    if (this.gameObject.transform.name == "egg2")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("egg2").GetComponent<SpriteRenderer>().sortingOrder = 4;
      GameObject.Find("ind_egg").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    if (this.gameObject.transform.name == "egg3")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("egg3").GetComponent<SpriteRenderer>().sortingOrder = 4;
      GameObject.Find("ind_egg").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    if (this.gameObject.transform.name == "plate")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("plate").GetComponent<SpriteRenderer>().sortingOrder = 10;
      GameObject.Find("ind_plate").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    // Vanilla rests at sorting order 2, even though its press lifted it to 15 like the others.
    if (this.gameObject.transform.name == "vanilla")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("vanilla").GetComponent<SpriteRenderer>().sortingOrder = 2;
      GameObject.Find("ind_flavour").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    if (this.gameObject.transform.name == "mixer")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("mixer").GetComponent<SpriteRenderer>().sortingOrder = 10;
      GameObject.Find("ind_mixer").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    // Most shop items rest at order 2. candy3 and flour1 use 3 so they draw above their
    // neighbours.
    if (this.gameObject.transform.name == "eggs")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("eggs").GetComponent<SpriteRenderer>().sortingOrder = 2;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    if (this.gameObject.transform.name == "starw1")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("starw1").GetComponent<SpriteRenderer>().sortingOrder = 2;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    // candy3 is restored to order 3.
    if (this.gameObject.transform.name == "candy3")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("candy3").GetComponent<SpriteRenderer>().sortingOrder = 3;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    if (this.gameObject.transform.name == "milk")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("milk").GetComponent<SpriteRenderer>().sortingOrder = 2;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    if (this.gameObject.transform.name == "oils")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("oils").GetComponent<SpriteRenderer>().sortingOrder = 2;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    if (this.gameObject.transform.name == "sugars")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("sugars").GetComponent<SpriteRenderer>().sortingOrder = 2;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    if (this.gameObject.transform.name == "vanillas")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("vanillas").GetComponent<SpriteRenderer>().sortingOrder = 2;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    // flour1 is restored to order 3.
    if (this.gameObject.transform.name == "flour1")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("flour1").GetComponent<SpriteRenderer>().sortingOrder = 3;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    if (this.gameObject.transform.name == "apple1")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("apple1").GetComponent<SpriteRenderer>().sortingOrder = 2;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    if (this.gameObject.transform.name == "bakingpowder")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("bakingpowder").GetComponent<SpriteRenderer>().sortingOrder = 2;
      GameObject.Find("ind_items").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    // big_bowl stays at 12 on both press and release.
    if (this.gameObject.transform.name == "big_bowl")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("big_bowl").GetComponent<SpriteRenderer>().sortingOrder = 12;
      GameObject.Find("ind_big").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    // cake_tray only resumes its tweens and hides its indicator; its sorting order was never
    // changed.
    if (this.gameObject.transform.name == "cake_tray")
    {
      iTween.Resume(this.gameObject);
      GameObject.Find("ind_cake").transform.localScale = new Vector2(0.0f, 0.0f);
    }
    // ActionUpEvent is raised last, after the item is back at its start position.
    if (this.ActionUpEvent == null)
      return;
    this.ActionUpEvent();
  }
}
