/*
 * An empty MonoBehaviour with no fields or methods; attaching it adds nothing.
 */
using UnityEngine;
using ArabicSupport;


public class pop_monster_list : MonoBehaviour {


}
