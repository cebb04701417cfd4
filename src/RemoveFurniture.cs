using UnityEngine;

public class RemoveFurniture : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Requires a collider; placed pieces get one on confirm.
    /// </summary>
    void OnMouseDown() {
      Destroy(gameObject);
    }
}
