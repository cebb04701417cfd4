using UnityEngine;

public class EnableEverythingNormal : MonoBehaviour
{
    public GameObject placeModeCanvas;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Fires on the frame Enter is released, the same frame PlaceFurniture confirms placement.
        if (Input.GetKeyUp(KeyCode.Return)) {
            placeModeCanvas.SetActive(false);
        }
    }
}
