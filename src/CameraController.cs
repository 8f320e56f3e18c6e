/*
 * Follows the target's x and z each frame, keeping the starting z offset and leaving the camera's
 * own height unchanged.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public Transform cat;
    //与mur猫咪间距
    public Vector3 distance;
   
    void Start()
    {
        distance = transform.position - cat.position;
    }
    
    void Update()
    {
        transform.position = new Vector3(cat.position.x,transform.position.y,cat.position.z+distance.z);
    }
}
