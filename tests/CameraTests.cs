/*
 * Runs one long scenario in a single test, so each check depends on the state the earlier steps
 * left behind. It builds a fresh scene with a player, a girl and a main camera, adds the camera
 * scripts, and runs frames or seconds of simulated time. It then checks where the cameras settle,
 * moves the player into trigger areas at x 5 and 8, and follows the zoom as the field of view
 * eases. Finally it switches the camera to follow the girl, forces an instant zoom, and runs a
 * shake coroutine.
 */
using System.Collections;
using UnityEngine;
using Xunit;
using static Level;

public class CameraTests
{
    [Fact]
    public void CamerasFollowClampAndZoom()
    {
        Scene.Fresh();
        GameObject player = Parts.Mover("Player", 0, 0, "player"), girl = Go("Girl", -10, 3);
        GameObject camObj = Go("Main Camera", 5, 5, "MainCamera");
        Camera cam = camObj.Add<Camera>();
        NewCamFollow follow = camObj.Add<NewCamFollow>();
        follow.pleyr = player;
        follow.girl = girl;
        follow.plyrCAM = Go("plyrCAM");
        follow.girlCAM = Go("girlCAM").Off();
        follow.smoothTimeX = follow.smoothTimeY = 0.2f;
        camObj.Add<fixZ>();
        ListenerFlow ear = Go("listener", 0, 0).Add<ListenerFlow>();
        ear.Camra = camObj;
        ear.transform.position = new Vector3(0, 0, 7);
        cam_flw lazy = Go("lazyCam", 10, 0).Add<cam_flw>();
        lazy.folowtarget = player;
        lazy.MoveSpeed = 5;
        ClamCam clamp = Go("clamped", 50, 0).Add<ClamCam>();
        clamp.MaxX = 20;
        dialogFollow dialog = Go("dialog").Add<dialogFollow>();
        dialog.Target = girl;
        zoomManager zoom = Go("zoomManager").Add<zoomManager>();
        zoom.Cam = camObj;
        zoom.smooth = 2;
        Go("zoomArea", 5, 0).Trigger().Add<AuotoZoom>().currentZoom = 40;
        Animator zoomAnim = Go("zoomAnim").Add<Animator>();
        ZoomIn zin = Go("zoomIn", 5, 0).Trigger().Add<ZoomIn>();
        zin.Zoomin = zoomAnim;
        zin.window = Go("window");
        ZoomOut zout = Go("zoomOut", 8, 0).Trigger().Add<ZoomOut>();
        zout.Zoomout = zoomAnim;
        zout.window = zin.window;
        changeCamArea area = Go("camArea", 5, 0).Trigger().Add<changeCamArea>();
        area.btn = Go("camBtn");

        Host.Frames(2);
        // After two frames the camera is expected exactly on the player's x and y, at z -10, not
        // at its starting point (5, 5).
        Assert.Equal(new Vector3(0, 0, -10), camObj.transform.position);
        Assert.Equal(new Vector3(0, 0, 7), ear.transform.position);
        Assert.Equal(new Vector3(-10, 3, 0), dialog.transform.position);
        // The clamped object starts at x 50 with MaxX 20, so it is expected at exactly 20.
        Assert.Equal(20, clamp.transform.position.x);
        // The lazy camera starts at x 10 and heads toward the player at x 0 at MoveSpeed 5, so
        // after two frames it has moved but is still between 8 and 9.9.
        Assert.InRange(lazy.transform.position.x, 8, 9.9f);
        Assert.False(area.btn.activeSelf);

        // The zoom area, zoom-in trigger and camera area all sit at x 5, so one frame after the
        // move their enter effects are all expected.
        player.MoveTo(5);
        Host.Frames(1);
        Assert.True(area.btn.activeSelf && zoomAnim.GetBool("ZoomI") && !zin.window.activeSelf);
        Assert.True(zoom.bydBzome);
        Host.Seconds(0.5f);
        // Half a second later the camera is only part of the way from x 0 toward 5, and the field
        // of view only part of the way down to the zone's 40.
        Assert.InRange(camObj.transform.position.x, 2, 4.9f);
        Assert.InRange(cam.fieldOfView, 40.1f, 59);
        Host.Seconds(5);
        Assert.Equal(40, cam.fieldOfView, 1);
        player.MoveTo(8);
        Assert.True(zoomAnim.GetBool("ZoomO") && !zoomAnim.GetBool("ZoomI") && zin.window.activeSelf && !area.btn.activeSelf);

        follow.plyrCAM.SetActive(false);
        follow.girlCAM.SetActive(true);
        Host.Seconds(3);
        // With girlCAM active instead of plyrCAM, three seconds bring the camera to the girl's x
        // of -10 and the listener to her y of 3.
        Assert.Equal(-10, camObj.transform.position.x, 1);
        Assert.Equal(3, ear.transform.position.y, 1);
        zoom.smooth = 50;
        zoom.zoomToGo = 70;
        zoom.bydBzome = true;
        Host.Frames(1);
        // A smooth factor of 50 is large enough for one frame to reach 70 exactly and clear
        // bydBzome.
        Assert.Equal(70, cam.fieldOfView);
        Assert.False(zoom.bydBzome);

        cameShake shaker = Go("shaker", 1, 1).Add<cameShake>();
        shaker.StartCoroutine(shaker.shake(0.1f, 0.5f));
        // StartCoroutine runs the first step of the routine at once, so the shake has already
        // moved the object before any frame has run.
        Assert.NotEqual(new Vector3(1, 1, 0), shaker.transform.localPosition);
        Assert.InRange(shaker.transform.localPosition.x, -0.5f, 0.5f);
        Host.Seconds(0.2f);
        // With a 0.1 s shake, 0.2 s is enough for the local position to be back at (1, 1, 0).
        Assert.Equal(new Vector3(1, 1, 0), shaker.transform.localPosition);
    }
}
