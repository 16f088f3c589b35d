// Does the Unity host's part for shearCamera: builds the scene, calls Start once, then Update once
// a frame, one frame per argument written VIEW or VIEW:SCROLL.
using System;
using UnityEngine;
using UnityEngine.UI;

new GameObject("Planet"); //the planet stays at the origin
new GameObject("moon").transform.position = new Vector3(3, 0, 4);
shearCamera Camera = new shearCamera();
Camera.DV = new Dropdown();
Camera.SendMessage("Start");
foreach (string Frame in args)
{
    string[] Parts = Frame.Split(':');
    Camera.DV.value = int.Parse(Parts[0]);
    Input.mouseScrollDelta = new Vector2(0, Parts.Length > 1 ? float.Parse(Parts[1]) : 0);
    Camera.SendMessage("Update");
    Console.WriteLine(Camera.orientation + " position " + Camera.transform.position + " angles " + Camera.transform.localEulerAngles);
}
