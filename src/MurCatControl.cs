using UnityEngine;

public class MurCatControl : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        // Pins the character to ground height every frame, cancelling any vertical movement.
        if (transform.position.y != 0)
        {
            transform.position = new Vector3(transform.position.x, 0, transform.position.z);
        }
    }
}
