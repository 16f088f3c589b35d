/*
 * Tests shearCamera against the engine stubs, driving it the way the host does. Scene rebuilds the
 * static object list, adds the optional planet and the moon at (3, 0, 4), and runs Start once.
 * Frame then sets the view index and scroll, runs Update, and checks the camera's position and
 * angles. The expected values follow the stub's LookAt angles.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Drives shearCamera as the host does: the scene made, Start once, then Update once a frame.
public class shearCameraTests
{
    // The heading from the moon at (3, 0, 4) to the planet at the origin.
    const float Heading = 216.87f;

    static shearCamera Scene(bool Planet, Transform OrbitTarget = null, float ViewingAngle = 90f)
    {
        // The list is static and kept between tests, and the find returns the first match, so a
        // stale moon or planet would be picked up.
        GameObject.Scene.Clear();
        if (Planet)
        {
            new GameObject("Planet");
        }
        new GameObject("moon").transform.position = new Vector3(3, 0, 4);
        shearCamera Camera = new shearCamera { DV = new Dropdown(), OrbitTarget = OrbitTarget, ViewingAngle = ViewingAngle };
        Camera.SendMessage("Start");
        return Camera;
    }

    static void Frame(shearCamera Camera, int View, float Scroll, Vector3 Position, float Pitch, float Yaw)
    {
        Camera.DV.value = View;
        Input.mouseScrollDelta = new Vector2(0, Scroll);
        Camera.SendMessage("Update");
        Vector3 Seen = Camera.transform.position;
        Vector3 Angles = Camera.transform.localEulerAngles;
        // Adding 360 and taking the remainder matches the stub's 0 to 360 wrap; Heading + 180 =
        // 396.87 becomes 36.87.
        Assert.Equal(new[] { Position.x, Position.y, Position.z, Pitch, (Yaw + 360) % 360, 0 },
            new[] { Seen.x, Seen.y, Seen.z, Angles.x, Angles.y, Angles.z }, (a, b) => System.Math.Abs(a - b) < 0.01f);
    }

    [Fact]
    public void ShearLooksDownFromFiveAboveAndZoomsInNoLowerThanOne()
    {
        shearCamera Camera = Scene(true);
        float[] Scrolls = { 0, -1, -1, -1, -1, -1, 1 };
        float[] Heights = { 5, 4, 3, 2, 1, 1, 2 };
        for (int i = 0; i < Scrolls.Length; i++)
        {
            Frame(Camera, 0, Scrolls[i], new Vector3(3, Heights[i], 4), 90, Heading + 180);
        }
    }

    [Fact]
    public void CloseViewsSitLowAtTheViewingAngleAndShearRestoresTheHeight()
    {
        shearCamera Camera = Scene(true, null, 30);
        float[] Turns = { 0, 180, -90, 90 };
        for (int View = 1; View <= 4; View++)
        {
            Frame(Camera, View, 0, new Vector3(3, 0.35f, 4), 30, Heading + Turns[View - 1]);
        }
        Frame(Camera, 0, 0, new Vector3(3, 5, 4), 90, Heading + 180);
    }

    [Fact]
    public void AnIndexOutsideTheViewsFollowsAtDisplacementAndLooksAtThePlanet()
    {
        // From (3, 5, 4) to the origin, the drop is 5 over a level distance of 5, so the pitch is
        // 45.
        Frame(Scene(true), 7, 0, new Vector3(3, 5, 4), 45, Heading);
    }

    [Fact]
    public void StartTakesTheMoonUnlessAnOrbitTargetIsSetAndRunsWithNoPlanet()
    {
        Transform Ship = new Transform { position = new Vector3(0, 0, 8) };
        // From (0, 5, 8) the pitch is Atan2(5, 8) = 32.01 and the yaw is Atan2(0, -8) = 180.
        Frame(Scene(true, Ship), 7, 0, new Vector3(0, 5, 8), 32.01f, 180);
        Frame(Scene(false), 7, 0, new Vector3(3, 5, 4), 0, 0);
    }
}
