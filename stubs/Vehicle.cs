// Stand-in for the vehicle physics plugin's camera and pause (EVP), and for the joystick plugin
// (EasyMobileJoystick): the camera follows its target from its current view, the pause holds a
// rigidbody still, the joystick holds the position that the start sets.
using UnityEngine;

namespace EVP
{
    public class VehicleCameraController : MonoBehaviour
    {
        public Transform target;
        static readonly string[] views = { "SmoothFollow", "MouseOrbit", "FixedTo" };
        static readonly Vector3[] offsets = { new Vector3(0, 3, -8), new Vector3(6, 4, 0), new Vector3(0, 12, -2) };
        public int view;

        public void changeView()
        {
            view = (view + 1) % views.Length;
            Engine.Log("camera: view " + views[view]);
        }

        void LateUpdate()
        {
            if (target == null) return;
            transform.position = target.position + target.rotation * offsets[view];
            transform.LookAt(target);
        }
    }

    public class RigidbodyPause : MonoBehaviour
    {
        public bool pause;
        bool held, wasKinematic;
        Vector3 heldPosition;
        Quaternion heldRotation;

        void LateUpdate()
        {
            var body = GetComponent<Rigidbody>();
            if (pause && !held)
            {
                held = true;
                wasKinematic = body.isKinematic;
                heldPosition = transform.position;
                heldRotation = transform.rotation;
            }
            else if (!pause && held)
            {
                held = false;
                body.isKinematic = wasKinematic;
            }
            if (!held) return;
            body.isKinematic = true;
            transform.position = heldPosition;
            transform.rotation = heldRotation;
        }
    }
}

public class EasyMobileJoystick : MonoBehaviour
{
    public Vector2 position;
    public bool isJoyStickAlive;
    public bool enableJoyStick = true;
}
