using UnityEngine;

public class CaptureScrn : MonoBehaviour {
    private static CaptureScrn instance;
    public static CaptureScrn Instance
    {
        get {
            if (instance == null)
            {
                instance = FindObjectOfType<CaptureScrn>();
            }
            return instance; 
        }
    }

    GameObject BtnHome;
    // Use this for initialization
    void Start () {
        // Looked up once. Find skips inactive objects, so this stays null without an active
        // "buttons", and the show/hide calls then throw.
        BtnHome = GameObject.Find("buttons");
    }
    public void CaptureButtonUp()
    {
        CaptureScreen();
    }
    public void disableButtons()
    {
        BtnHome.SetActive(false);

    }
    public void enableButtons()
    {
        Debug.Log("btn visible");
        BtnHome.SetActive(true);
    }

    // Update is called once per frame
    void Update () {
		
	}
    public void CaptureScreen()
    {
        Debug.Log("hello");
      
        // Hides the buttons first so they stay out of the shot; enableButtons shows them again.
        disableButtons();
        string filename = "screenshot.png";
        Debug.Log("Inside the capture screen");
        Debug.Log("Application Data-->" + Application.persistentDataPath);
        Application.CaptureScreenshot(filename);
        // Unity takes the shot at the end of the frame, so the buttons come back a moment later.
        Invoke("enableButtons", 0.1f);
    }


    public  void screenShotCapture()
    {

    }
}
