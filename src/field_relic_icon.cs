/*
 * Unity component that only makes its own GameObject active when Show is called.
 */
using UnityEngine;

public class field_relic_icon : MonoBehaviour
{
    public void Show()
    {
        base.gameObject.SetActive(true);
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
