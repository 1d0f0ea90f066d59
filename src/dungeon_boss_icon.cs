/*
 * Declares an empty MonoBehaviour component with no fields, state or logic.
 */
using UnityEngine;

public class dungeon_boss_icon : MonoBehaviour
{
}
