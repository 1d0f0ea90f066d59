/*
 * Empty MonoBehaviour with no fields or methods, usable only as a component.
 */
using UnityEngine;

public class scroll_item_accesory_make : MonoBehaviour
{

}
