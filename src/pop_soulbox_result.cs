/*
 * Records a stone and shows it. Open clears the focused dungeon gauge slot, adds a
 * struct_soulstone of the given level to the list for its kind and saves through DEF.SAVE. It then
 * fills the icon, background, level, name and text. Init must run before Open, since it stores the
 * dungeon popup and caches every child the other methods use. The stone button shows a total
 * across nine kinds, and its handler hides this popup and hands off to the dungeon popup.
 */
using UnityEngine;

public class pop_soulbox_result : MonoBehaviour
{
    private DEF.SoulStone m_Sort;
    private int m_Level;
    private int m_Grade;

    //==========================
    // 리소스 로드
    //==========================
    private pop_select_dungeon m_POPDungeon;
    private motion_pop m_POP;

    private UISprite m_UIIcon;
    private UISprite m_UIBack;
    private UILabel m_UILevel;
    private UILabel m_UIName;
    private UILabel m_UIText;
    private UISprite m_UIEffect;

    private UILabel m_UIStoneCount;

    //==========================
    // 계산용
    //==========================
    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    private Vector3 m_TempVec = new Vector3();

    //*************************************************
    // 오픈
    //*************************************************
    public void Open(int nSort, int nLevel, int nGrade)
    {
        gameObject.SetActive(true);
        m_POP.Play();

        DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus] = 0;

        m_Sort = (DEF.SoulStone)nSort;
        m_Level = nLevel;
        m_Grade = nGrade;
        DEF.DEBUG("############## m_Level : " + m_Level);

        // Adding and saving happen before the counts are summed, so the total on the stone button
        // already includes this stone.
        DEF.GetSoulStoneList(m_Sort).Add(new struct_soulstone(m_Level));

        DEF.SAVE();

        m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameStone((int)m_Sort);
        // Integer division groups levels in threes: levels 0 to 2 give 0 and 3 to 5 give 1, so
        // level 7 gives 2. The level label receives the same group and the raw level.
        m_UIBack.spriteName = DEF_Balancing_SoulMode.SpriteNameStoneBack(m_Level / 3);
        m_UILevel.text = DEF_Balancing_SoulMode.RingLevelName(m_Level / 3, m_Level);

        m_UIName.text = DEF_Balancing_SoulMode.PieceName((int)m_Sort, m_Grade);

        m_UIText.text = DEF_Balancing_SoulMode.PieceText((int)m_Sort, m_Level);

        // Sums the list sizes of nine stone kinds; a kind left out of these calls is not counted.
        int nCount = DEF.GetSoulStoneListCount(DEF.SoulStone.ATT);
        nCount += DEF.GetSoulStoneListCount(DEF.SoulStone.CRT);
        nCount += DEF.GetSoulStoneListCount(DEF.SoulStone.PET_ATT);
        nCount += DEF.GetSoulStoneListCount(DEF.SoulStone.PET_CRT);
        nCount += DEF.GetSoulStoneListCount(DEF.SoulStone.GOLD);
        nCount += DEF.GetSoulStoneListCount(DEF.SoulStone.MONGOLD);
        nCount += DEF.GetSoulStoneListCount(DEF.SoulStone.JEWEL);
        nCount += DEF.GetSoulStoneListCount(DEF.SoulStone.EMBLE);
        nCount += DEF.GetSoulStoneListCount(DEF.SoulStone.SUPERCRT);

        m_UIStoneCount.text = nCount.ToString();
    }

    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides this popup before handing control to the dungeon popup.
    /// </summary>
    public void OnClick_GoStone()
    {
        gameObject.SetActive(false);
        m_POPDungeon.OnClick_GoSoulStone();
    }

    //*************************************************
    // 초기화
    //*************************************************
    public void Init(pop_select_dungeon nPOP)
    {
        m_POPDungeon = nPOP;

        m_POP = transform.Find("pop").GetComponent<motion_pop>();

        m_UIIcon = m_POP.transform.Find("icon").GetComponent<UISprite>();
        m_UIBack = m_UIIcon.transform.Find("back").GetComponent<UISprite>();
        m_UILevel = m_POP.transform.Find("level").GetComponent<UILabel>();
        m_UIName = m_POP.transform.Find("name").GetComponent<UILabel>();
        m_UIText = m_POP.transform.Find("text").GetComponent<UILabel>();
        m_UIEffect = m_POP.transform.Find("effect").GetComponent<UISprite>();

        m_UIStoneCount = m_POP.transform.Find("button_stone").Find("count").GetComponent<UILabel>();
    }

    /// <summary>
    /// Turns the effect sprite by one degree about z on each fixed tick while the popup is active.
    /// </summary>
    void FixedUpdate()
    {
        m_TempVec = m_UIEffect.transform.eulerAngles;
        m_TempVec.z += 1.0f;
        m_UIEffect.transform.eulerAngles = m_TempVec;
    }
}
