/*
 * Declares an empty Unity component that holds no state and has no behaviour.
 */
using UnityEngine;

public class page_tower : MonoBehaviour
{
}
