/*
 * Turns this object with the mouse around yaw, pitch or both, depending on axes. Pitch is kept in
 * rotationY and clamped, while yaw is read back from the transform each frame.
 */
using System;
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour
{
    /// <summary>
    /// These defaults are set at construction, and serialized inspector values loaded afterwards
    /// replace them.
    /// </summary>
    public MouseLook()
    {
        this.sensitivityX = 15f;
        this.sensitivityY = 15f;
        this.minimumX = -360f;
        this.maximumX = 360f;
        this.minimumY = -60f;
        this.maximumY = 60f;
    }

    private void Update()
    {
        if (this.axes == RotationAxes.MouseXAndY)
        {
            float x = base.transform.localEulerAngles.y + Input.GetAxis("Mouse X") * this.sensitivityX;
            this.rotationY += Input.GetAxis("Mouse Y") * this.sensitivityY;
            // With the defaults, a pitch total of 70 becomes 60.
            this.rotationY = Mathf.Clamp(this.rotationY, this.minimumY, this.maximumY);
            base.transform.localEulerAngles = new Vector3(-this.rotationY, x, 0f);
        }
        else if (this.axes == RotationAxes.MouseX)
        {
            base.transform.Rotate(0f, Input.GetAxis("Mouse X") * this.sensitivityX, 0f);
        }
        else
        {
            // MouseY mode keeps the current yaw and changes only the pitch.
            this.rotationY += Input.GetAxis("Mouse Y") * this.sensitivityY;
            this.rotationY = Mathf.Clamp(this.rotationY, this.minimumY, this.maximumY);
            base.transform.localEulerAngles = new Vector3(-this.rotationY, base.transform.localEulerAngles.y, 0f);
        }
    }

    private void Start()
    {
        // Freezing rotation stops physics from changing the orientation the mouse sets.
        if (base.rigidbody)
        {
            base.rigidbody.freezeRotation = true;
        }
    }

    public RotationAxes axes;
    private float rotationY;
    public float sensitivityX;
    public float sensitivityY;
    public float minimumX;
    public float maximumX;
    public float minimumY;
    public float maximumY;

    [Serializable]
    public enum RotationAxes
    {
        MouseXAndY,
        MouseX,
        MouseY
    }
}
