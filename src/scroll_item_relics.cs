/*
 * Declares a MonoBehaviour component that holds no fields or methods.
 */
using UnityEngine;

public class scroll_item_relics : MonoBehaviour
{
}
