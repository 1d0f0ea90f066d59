/*
 * Cycles this object's UISprite through emblems 1..9 then 0, one step per half second of
 * accumulated time, each drawn at the level DEF_Balancing_Emble gives for DEF.STAGE.
 */
using UnityEngine;

public class effect_emble_icon_change : MonoBehaviour {

    int m_Index;
    UISprite m_UIIcon;
    float m_Frame;

    void Awake()
    {
        m_UIIcon = transform.GetComponent<UISprite>();
    }

    void FixedUpdate()
    {
        m_Frame += Time.deltaTime;
        if(m_Frame > 0.5f)
        {
            m_Frame = 0;
            m_Index++;
            m_Index %= 10;


            DEF_Balancing_Emble.HONOR_EMBLE _EMBLE = (DEF_Balancing_Emble.HONOR_EMBLE)m_Index;
            m_UIIcon.spriteName = DEF_Balancing_Emble.getSpriteEmble(_EMBLE, DEF_Balancing_Emble.getHonorEmbleLevel(DEF.STAGE));
        }
    }
}
