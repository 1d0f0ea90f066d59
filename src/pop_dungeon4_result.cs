/*
 * Shows the reward entry selected by DEF.gDungeonSoulFocus. Init caches the icon, background,
 * effect, name and level widgets, Open fills them from the DEF reward arrays at that index, and
 * FixedUpdate spins the effect sprite. Init has to run before Open or the first FixedUpdate, since
 * the fields are set only there.
 */
using UnityEngine;

public class pop_dungeon4_result : MonoBehaviour
{
    UISprite m_UIBoxIcon;
    UISprite m_UIBoxIconBack;
    UISprite m_UIEffect;
    UILabel m_UIName;
    UILabel m_UILevel;
    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    Vector3 m_TempVec = new Vector3();

    public void Open(int[,] nList, int nCount)
    {
        gameObject.SetActive(true);
        int tSort = DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus];
        int tLevel = DEF.gDungeonSoulRewardLevel[DEF.gDungeonSoulFocus];
        int tGrade = DEF.gDungeonSoulRewardGrade[DEF.gDungeonSoulFocus];

        m_UIBoxIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameStone(tSort);
        m_UIBoxIconBack.spriteName = DEF_Balancing_SoulMode.SpriteNameStoneBack(tGrade);
        m_UIName.text = DEF_Balancing_SoulMode.PieceName(tSort, tGrade);
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        // The stored level is shown plus one, so stored 0 reads LV.1.
        m_TempStr.Append((tLevel + 1).ToString());
        m_UILevel.text = m_TempStr.ToString();
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Init()
    {
        m_UIBoxIcon = transform.Find("icon").GetComponent<UISprite>();
        m_UIBoxIconBack = m_UIBoxIcon.transform.Find("back").GetComponent<UISprite>();
        m_UIEffect = m_UIBoxIcon.transform.Find("effect").GetComponent<UISprite>();
        m_UIName = transform.Find("name").GetComponent<UILabel>();
        m_UILevel = transform.Find("level").GetComponent<UILabel>();
    }

    void FixedUpdate()
    {
        m_TempVec = m_UIEffect.transform.eulerAngles;
        // Adds one degree around z per fixed step, so the effect keeps turning while the popup is
        // active.
        m_TempVec.z++;
        m_UIEffect.transform.eulerAngles = m_TempVec;
    }
}
