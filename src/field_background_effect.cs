/*
 * Swaps both field background sprites to the atlas for a map index, either at once or hidden
 * behind a fade of the effect overlay. StartEffect records the map. With nClear it starts a
 * frame-counted fade in Update that swaps the backgrounds while the overlay is opaque; otherwise
 * it swaps immediately. Each swap also publishes the map's name in the static gMapName.
 */
using UnityEngine;

public class field_background_effect : MonoBehaviour
{
	/// <summary>
	/// Written by ChangeBackGround for indexes 0 to 5, and left as it was for any other index.
	/// </summary>
	public static string gMapName;

	private UISprite m_UIEffect;
	private UISprite m_UIBackGround1;
	private UISprite m_UIBackGround2;

	private int m_MapIndex = 0;
	/// <summary>
	/// 0 means no fade is running; StartEffect sets 1 and Update advances it by one per frame.
	/// </summary>
	private int m_EffectTimer = 0;

	public void StartEffect(int nMapIndex, bool nClear)
	{
		m_MapIndex = nMapIndex;

		if(nClear)
		{
			// The overlay starts transparent; the background changes later, at the opaque
			// midpoint.
			m_EffectTimer = 1;
			m_UIEffect.alpha = 0f;
			m_UIEffect.gameObject.SetActive(true);
		}
		else
		{
			ChangeBackGround();
			m_UIEffect.gameObject.SetActive(false);
		}
	}

//================================================================================
//  편의I        _    ____ _____ ___ ___  _   _____
//              / \  |  _ \_   _|_ _/ _ \| \ | |_   _|
//             / _ \ | | | || |  | | | | |  \| | | |
//            / ___ \| |_| || |  | | |_| | |\  | | |
//           /_/   \_\____/ |_| |___\___/|_| \_| |_|
//================================================================================
	private void Awake()
	{
		m_UIEffect = transform.Find("effect").GetComponent<UISprite>();
		// Backgrounds are found as siblings under the parent, while the overlay is a child.
		m_UIBackGround1 = transform.parent.Find("background1").GetComponent<UISprite>();
		m_UIBackGround2 = transform.parent.Find("background2").GetComponent<UISprite>();
	}

//================================================================================
//  편의I          ____  _____    _    ______   ______
//                |  _ \| ____|  / \  |  _ \ \ / / ___|
//                | | | |  _|   / _ \ | | | \ V /\___ \
//                | |_| | |___ / ___ \| |_| || |  ___) |
//                |____/|_____/_/   \_\____/ |_| |____/
//================================================================================
	private void Update()
	{
		if(m_EffectTimer > 0)
		{
			m_EffectTimer++;

			// Offset by 2 because the first Update raises the timer from 1 to 2, giving nIndex 0.
			// Alpha then climbs 0, 0.05 up to 0.95 over 20 frames. At nIndex 20 it is opaque and
			// the background swaps. It then falls from 0.95 to 0.05 over nIndex 21 to 39, and at
			// 40 the overlay hides: 41 Updates in all.
			int nIndex = m_EffectTimer - 2;
			if(nIndex < 20)
			{
				m_UIEffect.alpha = nIndex * 0.05f;
			}
			else if(nIndex == 20)
			{
				m_UIEffect.alpha = 1f;
				ChangeBackGround();
			}
			else if(nIndex < 40)
			{
				m_UIEffect.alpha = 1f - (nIndex - 20) * 0.05f;
			}
			else
			{
				m_UIEffect.alpha = 0f;
				m_UIEffect.gameObject.SetActive(false);
				m_EffectTimer = 0;
			}
		}
	}

	public void ChangeBackGround()
	{
		// Both atlas references are dropped before System.GC.Collect runs, so neither sprite still
		// points at the old atlas during the collect.
		m_UIBackGround1.atlas = null;
		m_UIBackGround2.atlas = null;

		System.GC.Collect();

		// Each map loads one atlas for both sprites and uses a sprite named after the map; an
		// index outside 0 to 5 leaves both atlases null.
		if(m_MapIndex == 0)
		{
			m_UIBackGround1.atlas = Resources.Load("atlas/background_forest", typeof(UIAtlas)) as UIAtlas;
			m_UIBackGround2.atlas = Resources.Load("atlas/background_forest", typeof(UIAtlas)) as UIAtlas;
			m_UIBackGround1.spriteName = "forest";
			m_UIBackGround2.spriteName = "forest";

			field_background_effect.gMapName = GLOBAL.MAP1;
		}
		else if(m_MapIndex == 1)
		{
			m_UIBackGround1.atlas = Resources.Load("atlas/background_cemetery", typeof(UIAtlas)) as UIAtlas;
			m_UIBackGround2.atlas = Resources.Load("atlas/background_cemetery", typeof(UIAtlas)) as UIAtlas;
			m_UIBackGround1.spriteName = "cemetery";
			m_UIBackGround2.spriteName = "cemetery";

			field_background_effect.gMapName = GLOBAL.MAP2;
		}
		else if(m_MapIndex == 2)
		{
			m_UIBackGround1.atlas = Resources.Load("atlas/background_desert", typeof(UIAtlas)) as UIAtlas;
			m_UIBackGround2.atlas = Resources.Load("atlas/background_desert", typeof(UIAtlas)) as UIAtlas;
			m_UIBackGround1.spriteName = "desert";
			m_UIBackGround2.spriteName = "desert";

			field_background_effect.gMapName = GLOBAL.MAP3;
		}
		else if(m_MapIndex == 3)
		{
			m_UIBackGround1.atlas = Resources.Load("atlas/background_snow", typeof(UIAtlas)) as UIAtlas;
			m_UIBackGround2.atlas = Resources.Load("atlas/background_snow", typeof(UIAtlas)) as UIAtlas;
			m_UIBackGround1.spriteName = "snow";
			m_UIBackGround2.spriteName = "snow";

			field_background_effect.gMapName = GLOBAL.MAP4;		
		}
		else if(m_MapIndex == 4)
		{
			m_UIBackGround1.atlas = Resources.Load("atlas/background_greenhill", typeof(UIAtlas)) as UIAtlas;
			m_UIBackGround2.atlas = Resources.Load("atlas/background_greenhill", typeof(UIAtlas)) as UIAtlas;
			m_UIBackGround1.spriteName = "greenhill";
			m_UIBackGround2.spriteName = "greenhill";

			field_background_effect.gMapName = GLOBAL.MAP5;		
		}
		else if(m_MapIndex == 5)
		{
			m_UIBackGround1.atlas = Resources.Load("atlas/background_camping", typeof(UIAtlas)) as UIAtlas;
			m_UIBackGround2.atlas = Resources.Load("atlas/background_camping", typeof(UIAtlas)) as UIAtlas;
			m_UIBackGround1.spriteName = "camping";
			m_UIBackGround2.spriteName = "camping";

			field_background_effect.gMapName = GLOBAL.MAP6;		
		}

		// Size is set after every swap, including an unmatched index.
		m_UIBackGround1.width = 962;
		m_UIBackGround1.height = 1280;
		m_UIBackGround2.width = 962;
		m_UIBackGround2.height = 1280;
	}
}
