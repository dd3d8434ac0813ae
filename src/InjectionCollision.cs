/*
 * Handles 2D trigger entries by checking the entering object's name.
 */
using UnityEngine;

public class InjectionCollision : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == string.Empty)
        {

        }
    }
}
