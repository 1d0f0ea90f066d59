using UnityEngine;

public class pop_clear_reward : MonoBehaviour
{
    page_field m_PageField;

    public pop_clear_reward()
    {
    }

    // Use this for initialization
    void Awake()
    {
        // Fixed scene path; if any node is missing, Awake throws a null reference.
        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }
	public void OnClick_Close()
	{
		gameObject.SetActive(false);
	}
}
