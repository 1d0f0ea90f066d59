/*
 * Declares an empty Unity component; it has no members or behavior.
 */
using UnityEngine;

public class page_ranking : MonoBehaviour {
}
