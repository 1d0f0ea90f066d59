/*
 * Shows one mission row in pop_mission. Awake caches the child widgets, and Init binds the row to
 * a mission index and its popup. Refresh sets the progress text and switches between the claimable
 * and finished layouts. OnClick_GetReward pays out a ready mission, marks it finished, saves, and
 * asks the popup to refresh.
 */
using UnityEngine;
using System.Text;

public class scroll_item_field_mission : MonoBehaviour {

    private int m_Index;

    private UILabel m_UIText;

    private pop_mission m_POPMission;
    private motion_button m_UIButtonReward;
    private motion_button m_UIButtonEnd;
    private UILabel m_UICount;
    private UILabel m_UIReward;
    private UISprite m_UIClear;
    private UISprite m_UIIcon;

    private StringBuilder m_TempStr = new StringBuilder();

	// Use this for initialization
    void Awake()
    {
        m_UIText = transform.Find("title").GetComponent<UILabel>();

        m_UICount = transform.Find("count").GetComponent<UILabel>();
        m_UIButtonReward = transform.Find("button").GetComponent<motion_button>();
        m_UIButtonEnd = transform.Find("button_success").GetComponent<motion_button>();
        m_UIReward = m_UIButtonReward.transform.Find("cash").GetComponent<UILabel>();
        m_UIClear = transform.Find("clear").GetComponent<UISprite>();
        m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
    }

    public void Init(pop_mission nPOP , int nIndex)
    {
        m_Index = nIndex;
        m_POPMission = nPOP;
        m_UIText.text = DEF_MISSION.getStringMissionText(m_Index);
        m_UIReward.text = DEF_MISSION.getMissionReward(m_Index).ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("mission_icon");
        // The sprite name has no separator: index 0 gives mission_icon1.
        m_TempStr.Append(nIndex + 1);
        m_UIIcon.spriteName = "" + m_TempStr;
        
    }

    public void Refresh()
    {
        m_UICount.text = DEF_MISSION.getStringMissionCount(m_Index);
        // A finished mission hides the whole row, and the inner widgets are still set to the
        // finished layout.
        if (DEF.getMissionFinish(m_Index))
        {
            gameObject.SetActive(false);
            m_UIButtonReward.gameObject.SetActive(false);
            m_UIButtonEnd.gameObject.SetActive(true);
            m_UIClear.gameObject.SetActive(true);

            m_UIText.GetComponent<UILabel>().color = UG.COLOR(133,90,64);
            m_UICount.gameObject.SetActive(false);
        }
        else
        {
            m_UIButtonReward.gameObject.SetActive(true);
            m_UIButtonEnd.gameObject.SetActive(false);
            m_UIClear.gameObject.SetActive(false);
            m_UIText.GetComponent<UILabel>().color = UG.COLOR(255, 255, 255);
            // Unfinished: the reward button stays visible but is faded to 0.3 until the mission is
            // ready.
            if (DEF_MISSION.ReadyReward(m_Index))
            {
                m_UIButtonReward.GetComponent<UISprite>().alpha = 1f;
            }
            else
            {
                m_UIButtonReward.GetComponent<UISprite>().alpha = 0.3f;
            }
        }
    }

    public void OnClick_GetReward()
    {
        // Clicks are ignored until the mission is ready, so nothing is paid out from a faded
        // button.
        if (DEF_MISSION.ReadyReward(m_Index))
        {
            m_UIButtonReward.gameObject.SetActive(false);
            m_UIButtonEnd.gameObject.SetActive(true);
            m_UIButtonEnd.Play();
            m_UIClear.gameObject.SetActive(true);

            // The reward amount is passed to DEF.UseSoul, then the mission is marked finished and
            // both saves run before the popup redraws.
            DEF.UseSoul(DEF_MISSION.getMissionReward(m_Index));
            
            DEF.setMissionFinish(m_Index);
            
            DEF.SAVE();
            DEF.SAVE_DEVICE();

            m_POPMission.Refresh();
        }
    }


	// Update is called once per frame
	void Update () {
	}
}
