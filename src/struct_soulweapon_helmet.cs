using UnityEngine;

/// <summary>
/// Empty component with no fields or behaviour.
/// </summary>
public class struct_soulweapon_helmet : MonoBehaviour {
	// Use this for initialization
	public struct_soulweapon_helmet(){
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
