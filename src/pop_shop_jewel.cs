/*
 * Grants a jewel reward whose kind and amount come from the page_shop statics gJewelSort and
 * gVideoJewel. Open builds the icon sprite name from the sort index, shows the amount in short
 * form and starts a ten-frame scale bounce on the whole object. OnClick_Get hides the popup,
 * passes both statics to DEF.UseJewel and saves. Init must run first to find the jewel sprite and
 * its count label.
 */
using UnityEngine;
using System.Text;

public class pop_shop_jewel : MonoBehaviour 
{
    private UISprite 	m_UIIcon;
    private UILabel     m_UICount;
    
    private Vector3 	m_TempVec;
    private int         m_OpenTimer;
    
    private StringBuilder 	m_TempStr = new StringBuilder();

	//------------------------------------------
    public void Open()
    {
        gameObject.SetActive(true);
        
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("jewel_");
        // The sort index is offset by one, so a gJewelSort of 0 selects the sprite "jewel_1".
        m_TempStr.Append((page_shop.gJewelSort + 1).ToString());
        m_UIIcon.spriteName = m_TempStr.ToString();
        m_OpenTimer = 1;
        
        m_UICount.text = DEF_String.ShowShort(page_shop.gVideoJewel.ToString());

    }

	//------------------------------------------
    public void OnClick_Get()
    {
        gameObject.SetActive(false);
        
        // Both statics are read again at click time rather than stored at Open. If page_shop
        // changes them in between, the grant can differ from what was displayed.
        DEF.UseJewel(page_shop.gJewelSort, page_shop.gVideoJewel);
        DEF.SAVE();
        
    }
	//------------------------------------------
    public void Init()
    {
        m_UIIcon = transform.Find("jewel").GetComponent<UISprite>();
        m_UICount = m_UIIcon.transform.Find("count").GetComponent<UILabel>();
    }
	//------------------------------------------
    // Update is called once per frame
    void Update () 
    {
        UpdateOpen();
    }
    
    void UpdateOpen()
    {
        if (m_OpenTimer > 0)
        {
            m_OpenTimer++;
            
            // Index 0 gives scale 0.98, which grows to 1.03 at index 5 and eases back to 1.0 by
            // index 8. Index 9 stops the timer.
            int resultIndex = m_OpenTimer - 2;
            float result = 1.0f;
            if (resultIndex < 6)
            {
                result = 0.98f + (resultIndex * 0.01f);
            }
            else if (resultIndex < 9)
            {
                result = 1.02f - ((resultIndex - 6) * 0.01f);
            }
            else
            {
                m_OpenTimer = 0;
            }
            m_TempVec.Set(result, result, result);
            
            transform.localScale = m_TempVec;
        }
    }
}
