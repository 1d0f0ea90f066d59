using UnityEngine;

/// <summary>
/// Empty component with no fields or behaviour.
/// </summary>
public class struct_soulweapon_armor : MonoBehaviour {
	// Use this for initialization
	public struct_soulweapon_armor(){
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
