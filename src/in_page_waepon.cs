/*
 * Empty MonoBehaviour with no fields or methods of its own.
 */
using UnityEngine;

public class in_page_waepon : MonoBehaviour {

    
    
}
