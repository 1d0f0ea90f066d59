/*
 * An empty MonoBehaviour that adds no fields or behaviour.
 */
using UnityEngine;

public class pop_free_shop : MonoBehaviour
{
	
}
