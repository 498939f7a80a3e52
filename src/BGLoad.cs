/*
 * Keeps this object alive when a new scene loads.
 */
using UnityEngine;

public class BGLoad : MonoBehaviour
{
    private void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
    }
}
