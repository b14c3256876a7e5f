/*
 * Removes the object it is attached to two seconds after it starts.
 */
using UnityEngine;

public class DestroyAfterDelay : MonoBehaviour
{
    void Start()
    {
        Destroy(gameObject, 2);
    }
        
    void Update()
    {
        
    }
}
