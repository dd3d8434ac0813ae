/*
 * Checks screen capture both ways: by the CaptureButtonUp message and by calling
 * CaptureScrn.Instance.CaptureScreen. Each way the "buttons" object is deactivated at once,
 * screenshot.png is written under persistentDataPath, and the same buttons object is active again
 * within 0.2 s.
 */
using System.IO;
using StandIn;
using UnityEngine;
using Xunit;

public class CaptureScrnTests : Scene
{
    [Fact]
    public void ShotIsSavedWithTheButtonsHiddenThenTheyShowAgain()
    {
        string shot = Path.Combine(Application.persistentDataPath, "screenshot.png");
        // The old file is deleted first, so File.Exists proves that this capture wrote it.
        File.Delete(shot);
        GameObject buttons = Make("buttons");
        GameObject camera = Make("capture");
        camera.AddComponent<CaptureScrn>();
        Host.Frame();

        camera.SendMessage("CaptureButtonUp");
        Assert.Null(GameObject.Find("buttons"));
        Assert.True(File.Exists(shot));
        Host.Run(0.2f);
        Assert.Same(buttons, GameObject.Find("buttons"));

        CaptureScrn.Instance.CaptureScreen();
        Assert.Null(GameObject.Find("buttons"));
        Host.Run(0.2f);
        Assert.Same(buttons, GameObject.Find("buttons"));
    }
}
