/*
 * Shows a popup with a fixed price of 10 rubies. Awake caches the popup and its label, Open stores
 * the DEF_COSTUME.SORT value and plays the popup, and Close hides it and calls DEF.UseRuby(10).
 */
using UnityEngine;

public class pop_event_santa : MonoBehaviour
{
    private motion_pop m_UIPOP;
    private DEF_COSTUME.SORT m_Sort;
    private UILabel m_UIRuby;

    public void Open(DEF_COSTUME.SORT nSort)
    {
        gameObject.SetActive(true);
        m_Sort = nSort;
        m_UIPOP.Play();
        m_UIRuby.text = "10";
    }

    public void Close()
    {
        gameObject.SetActive(false);
        DEF.UseRuby(10);
    }

    void Awake()
    {
        m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
        m_UIRuby = m_UIPOP.transform.Find("cash").GetComponent<UILabel>();
    }

    void Update()
    {
        
    }
}
