/*
 * Declares pop_soulitem_buy, an empty MonoBehaviour with no members of its own.
 */
using UnityEngine;

public class pop_soulitem_buy : MonoBehaviour
{
}
