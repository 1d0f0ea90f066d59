/*
 * Declares an empty MonoBehaviour; it has no fields or methods.
 */
using UnityEngine;

public class in_page_hero : MonoBehaviour {
}
