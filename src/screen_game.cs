/*
 * Declares an empty MonoBehaviour that adds no behaviour of its own.
 */
using UnityEngine;

public class screen_game : MonoBehaviour {
}
