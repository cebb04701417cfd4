/*
 * Flies the attached object from held keys, with each step scaled by Time.deltaTime so speeds are
 * per second. W and S move it along its own forward axis, A and D turn it around the world up
 * axis, and Shift and Space move it along its own up axis.
 */
using UnityEngine;

public class Camera_Controls : MonoBehaviour
{
    public float moveSpeed = 0.3f;
    /// <summary>
    /// Negative so that Vector3.forward becomes backward; at the defaults, backing up (0.72 per
    /// second) is faster than moving forward (0.3).
    /// </summary>
    public float backSpeed = -0.72f;
    public float rotateLeftSpeed = -60f;
    public float rotateRightSpeed = 60f;
    public float shiftSpeed = -.4f;
    public float spaceSpeed = .4f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.W))
        {
            transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);
        }
        if (Input.GetKey(KeyCode.A))
        {
            // Degrees per second, scaled by Time.deltaTime like movement.
            transform.Rotate(0, rotateLeftSpeed * Time.deltaTime, 0, Space.World);
        }
        if (Input.GetKey(KeyCode.S))
        {
            transform.Translate(Vector3.forward * backSpeed * Time.deltaTime);
        }
        if (Input.GetKey(KeyCode.D))
        {
            transform.Rotate(0, rotateRightSpeed * Time.deltaTime, 0, Space.World);
        }
        //Vertical controls
        if (Input.GetKey(KeyCode.LeftShift))
        {
            transform.Translate(Vector3.up * shiftSpeed * Time.deltaTime);
        }
        if (Input.GetKey(KeyCode.Space))
        {
            transform.Translate(Vector3.up * spaceSpeed * Time.deltaTime);
        }
    }
}
