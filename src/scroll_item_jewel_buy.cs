/*
 * Declares a MonoBehaviour with no fields or methods.
 */
using UnityEngine;

public class scroll_item_jewel_buy : MonoBehaviour
{
}
