/*
 * Empty component with no fields or methods; attaching it adds nothing.
 */
using UnityEngine;
using I2.Loc;

public class pop_accesory_make : MonoBehaviour 
{
}
