/*
 * Declares an empty MonoBehaviour with no fields or behavior.
 */
using UnityEngine;

public class pop_end_android : MonoBehaviour
{

}
