using UnityEngine;
using UnityEngine.UI;

public class shearCamera : MonoBehaviour
{
    Transform PlanetTarget;
    public Transform OrbitTarget; //variable representing the target's Transform component
    Transform This; //variable representing this script object's Transform component

    Quaternion targetRotation;


    [SerializeField]
    public Vector3 Displacement = new Vector3(0, 5, 0);
    public float speedRotation = 5f;
    public float ViewingAngle = 90f;

    public enum Orientation{ Shear, Planetward, Spaceward, Orbitward, AntiOrbitward}

    public Orientation orientation;
    public Dropdown DV;
    private bool ResetZoom;

    void Start()
    {
        if (GameObject.FindGameObjectWithTag("Planet"))
        {
            GameObject PlanetTarg = GameObject.FindGameObjectWithTag("Planet");
            PlanetTarget = PlanetTarg.transform;
        }
        if (OrbitTarget == null) //if no target's Transform component is assigned in the Inspector,
        {
            GameObject Targ = GameObject.FindGameObjectWithTag("moon");
            OrbitTarget = Targ.transform;
        }
        This = transform; //your This is automatically assigned
    }

    void Update()
    {
        // The dropdown index is cast straight to the enum, so its options must stay in enum order:
        // Shear 0 to AntiOrbitward 4. Other values fall to default.
        orientation = (Orientation)DV.value;

        switch (orientation)
        {
            case Orientation.Shear:
                // The close views overwrite the height with 0.35, so returning here restores the
                // overhead height of 5.
                if (ResetZoom)
                {
                    Displacement.y = 5;
                    ResetZoom = false;
                }
                This.LookAt( PlanetTarget); //This will always LookAt at (face) the target, since you call
                float ScrollChange = Input.mouseScrollDelta.y;
                // Below a height of 1.5, only scrolls of 1 or more are applied, which sets a floor
                // on zooming in. With one-unit notches, 5 drops to 4, 3, 2, 1 and then stops.
                if (Displacement.y < 1.5 && ScrollChange < 1)
                {
                    ScrollChange = 0;
                }
                Vector3 Zoom = new Vector3(0, ScrollChange, 0);
                Displacement = Displacement + Zoom;
                This.position = OrbitTarget.position + Displacement; //This at every frame
                This.LookAt(PlanetTarget);
                // Only LookAt's yaw survives. Pitch 90 looks straight down, and the extra 180
                // degrees turns the image half round.
                This.localEulerAngles = new Vector3(90, This.localEulerAngles.y + 180, 0);
                break;
            case Orientation.Planetward:
                This.position = OrbitTarget.position + Displacement; //This at every frame
                // Only the yaw from this LookAt is kept, because the pitch is replaced by
                // ViewingAngle.
                This.LookAt(PlanetTarget);
                Displacement.y = 0.35f;
                This.position = OrbitTarget.position + Displacement; //This at every frame
                This.localEulerAngles = new Vector3(ViewingAngle, This.localEulerAngles.y, 0);
                ResetZoom = true;
                break;
            case Orientation.Spaceward:
                This.position = OrbitTarget.position + Displacement; //This at every frame
                This.LookAt(PlanetTarget);
                Displacement.y = 0.35f;
                This.position = OrbitTarget.position + Displacement; //This at every frame
                // A half turn from the planet heading faces out to space.
                This.localEulerAngles = new Vector3(ViewingAngle, This.localEulerAngles.y + 180, 0);
                ResetZoom = true;
                break;
            case Orientation.Orbitward:
                This.position = OrbitTarget.position + Displacement; //This at every frame
                This.LookAt(PlanetTarget);
                Displacement.y = 0.35f;
                This.position = OrbitTarget.position + Displacement; //This at every frame
                // A quarter turn each way from the planet heading gives the two orbit-direction
                // views.
                This.localEulerAngles = new Vector3(ViewingAngle, This.localEulerAngles.y - 90, 0);
                ResetZoom = true;
                break;
            case Orientation.AntiOrbitward:
                This.position = OrbitTarget.position + Displacement; //This at every frame
                This.LookAt(PlanetTarget);
                Displacement.y = 0.35f;
                This.position = OrbitTarget.position + Displacement; //This at every frame
                This.localEulerAngles = new Vector3(ViewingAngle, This.localEulerAngles.y + 90, 0);
                ResetZoom = true;
                break;
            default:
                // This is reached only when the dropdown index is outside 0 to 4.
                This.position = OrbitTarget.position + Displacement; //This at every frame
                This.LookAt(PlanetTarget);
                break;
        }
    }
}
