/*
 * Lets arrow keys slide the attached furniture along its own forward and right axes at moveSpeed
 * per second. Releasing Return enables its BoxCollider and disables this component, which fixes
 * the piece in place.
 */
using UnityEngine;

public class PlaceFurniture : MonoBehaviour
{
    public float moveSpeed = 0.6f;
    public float negativeMoveSpeed = -0.6f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.UpArrow))
        {
            transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
        }

        //the other way
        if (Input.GetKey(KeyCode.DownArrow))
        {
            transform.Translate(Vector3.forward * negativeMoveSpeed * Time.deltaTime);
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            transform.Translate(Vector3.right * negativeMoveSpeed * Time.deltaTime);
        }
        if (Input.GetKeyUp(KeyCode.Return))
        {
            gameObject.GetComponent<BoxCollider>().enabled = true;
            this.enabled = false;
        }
        if (Input.GetKeyUp(KeyCode.R))
        {
            // R turns the piece a quarter turn once per key release, not every frame while held as
            // the movement does; later arrow moves follow the turned axes.
            transform.Rotate(0, -90, 0, Space.World);
        }
    }
}
