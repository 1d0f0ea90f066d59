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

    /// <summary>
    /// The gem VIP's day reward on the field: the time to the next one, or that it is ready.
    /// </summary>
    public void Open()
    {
        gameObject.SetActive(true);
        m_UIPOP.Play();
    }

    public void Close()
    {         
        // Deactivating also stops Update calls until the object is shown again.
        gameObject.SetActive(false);
    }

    // The reward is taken, or the VIP bought, at the shop's own VIP button.
    public void OnClick_VIP_Reward()
    {
        m_PageField.OnClick_VIP_Reward();
        m_PageField.OnClick_GoShop();
        page_shop tShop = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>();
        tShop.OnClick_Tap_1();
        tShop.OnClick_VIP();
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
        m_VIPTime = DEF.GetIngTimeFormat((long)((DEF.gCashVIPTime + 5000L - DEF.gServerTime) * 0.001f));
        m_UITime.text = (DEF.gVIP == 0 || m_VIPTime == null) ? GLOBAL.PACKAGE_READY : m_VIPTime;

        if(DEF.gBACKKEY)
        {
            DEF.gBACKKEY = false;
            Close();
        }
    }
}
