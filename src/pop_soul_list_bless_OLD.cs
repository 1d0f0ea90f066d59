/*
 * Declares an empty MonoBehaviour component with no fields or methods.
 */
using UnityEngine;
using GameDataEditor;

public class pop_soul_list_bless_OLD : MonoBehaviour
{
}
