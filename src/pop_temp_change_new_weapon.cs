using UnityEngine;

/// <summary>
/// Placeholder popup: pop_hero_soulweapon only declares a field of this type.
/// </summary>
public class pop_temp_change_new_weapon : MonoBehaviour
{
}
