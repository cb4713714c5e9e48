/*
 * Unity component holding four GameObject references and receiving trigger-entry events.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enable : MonoBehaviour
{
    /// <summary>
    /// Public fields, so Unity serializes them for the Inspector.
    /// </summary>
    public GameObject Left, Right, Up, Down;

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.name == "")
        {
            
        }

    }

}
