using UnityEngine;

#region LitJson
using LitJson;

#endregion




public class pop_vip : MonoBehaviour
{
    private motion_pop m_UIPOP;
    private page_field m_PageField;
    private UILabel m_UITime;
    private string m_VIPTime;

    public void Open()
    {      
    }

    public void Close()
    {         
        // Deactivating also stops Update calls until the object is shown again.
        gameObject.SetActive(false);
    }

    public void OnClick_VIP_Reward()
    {        
    }

    public void Init(page_field nField)
    {
        m_PageField = nField;
        m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
        // The time label is searched under the pop child, so that lookup must succeed first.
        m_UITime = m_UIPOP.transform.Find("time").GetComponent<UILabel>();
    }

    void Update()
    {           
    }
}
