/*
 * Button handlers that switch UI panels. Opening the list shows it together with the blocker, and
 * choosing a prop spawns it and swaps to the move-furniture canvas. Pausing toggles the pause menu
 * and blocker and disables the camera's Camera_Controls so keys stop moving the view.
 */
using UnityEngine;

public class FurnitureList_Controls : MonoBehaviour
{
    public GameObject furnitureList;
    public GameObject moveFurnitureModeCanvas;
    public GameObject spawnPoint;
    public GameObject blocker;
    public GameObject pauseMenu;
    public GameObject deCamera;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }


    //BUTTONS
    public void OpenList() { //accessed as a button onclick
        furnitureList.SetActive(true);
        blocker.SetActive(true);
    }

    public void SpawnProp(GameObject prop) {
        Instantiate(prop, spawnPoint.transform.position, Quaternion.identity);
        furnitureList.SetActive(false);
        moveFurnitureModeCanvas.SetActive(true);
        blocker.SetActive(false);
    }

    public void PauseGame(string willpause) {
        // Only the exact strings "pause" and "unpause" do anything; any other value, including
        // null, leaves everything unchanged.
        if (willpause == "pause") {
            pauseMenu.SetActive(true);
            blocker.SetActive(true);
            deCamera.GetComponent<Camera_Controls>().enabled = false;
        }
        if (willpause == "unpause") {
            pauseMenu.SetActive(false);
            blocker.SetActive(false);
            deCamera.GetComponent<Camera_Controls>().enabled = true;
        }
    }

    public void QuitTheGame() {
        Application.Quit();
    }
}
