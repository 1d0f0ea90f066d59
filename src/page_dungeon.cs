/*
 * Declares an empty Unity component with no fields or methods, so attaching it adds no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class page_dungeon : MonoBehaviour
{
}
