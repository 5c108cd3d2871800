/*
 * Destroys its object half a second after no camera renders it.
 */
using UnityEngine;

public class outofscreen : MonoBehaviour
{
    public GameObject gameManager;
    private void OnBecameInvisible()
    {
        Destroy(gameObject,0.5f);
    }
}
