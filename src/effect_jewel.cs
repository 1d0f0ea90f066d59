/*
 * Shows a floating popup for a jewel gain: an icon followed by up to five chained sprites that
 * spell the amount, which drifts upward and then hides itself. Init must run first, because it
 * finds the sprite source and the count renderers and leaves the object inactive. Make does
 * anything only while m_Timer is 0. It lays out the sprites, places the icon, records the gain
 * through DEF.UseJewel and starts effect_bag's shared timer. Update then advances m_Timer each
 * frame and deactivates the object when it reaches 30, so a call to Make during a running popup
 * returns 0 and changes nothing.
 */
using UnityEngine;
using System.Text;

public class effect_jewel:MonoBehaviour
{
	//-----------------------------
	int				m_Timer		=	0;
	
	Vector3 		m_TempVec;
	field 				m_Field;
	SpriteRenderer 	m_UIIcon;
	/// <summary>
	/// Five renderers built in Init, each found as a child of the previous one, so each glyph sits
	/// in the transform of the one before it.
	/// </summary>
	SpriteRenderer[]m_UICount;
	
	StringBuilder 	m_TempStr	=	new StringBuilder();
	string			m_TempNum;
	float 			m_Frame;
	
	/// <summary>
	/// Returns nCount when a popup starts and 0 when one is already running, so callers can tell
	/// whether the gain was shown and recorded.
	/// </summary>
	public ScottGarland.BigInteger Make(int nSort,ScottGarland.BigInteger nCount)
	{
		if(m_Timer==0)
		{
			this.gameObject.SetActive(true);
			
			m_Timer		=	1;

			int i;
			// Every glyph is hidden first, so glyphs left over from a longer earlier amount don't
			// stay visible next to a shorter one.
			for(i=0;i<m_UICount.Length;i++)
			{
				m_UICount[i].gameObject.SetActive(false);
				m_UICount[i].sortingOrder		=	DEF.gDamageDepth;
			}
			
			m_UIIcon.sprite	=	m_Field.getJewel(nSort);
			m_UIIcon.sortingOrder	=	DEF.gDamageDepth;

			float nSize	=	0;

			// Counts under 1000 fit in an int, so they are parsed from text and split with
			// division and remainder. For example, 472 gives 472/100 = 4, 472/10%10 = 7 and 472%10
			// = 2.
			if(nCount<10)
			{
				int nNumber	=	int.Parse (nCount.ToString());

				// nSize is the icon's base x position; it shrinks a little as more glyphs follow,
				// and it is used when the icon is placed below.
				nSize		=	6.0f;
				m_UICount[0].sprite		=	m_Field.getNumber(nNumber);

				m_UICount[0].gameObject.SetActive(true);
			}
			else if(nCount<100)
			{
				int nNumber	=	int.Parse (nCount.ToString());
				
				nSize		=	5.97f;
				m_UICount[0].sprite		=	m_Field.getNumber(nNumber/10);
				m_UICount[1].sprite		=	m_Field.getNumber(nNumber%10);
				
				m_UICount[0].gameObject.SetActive(true);
				m_UICount[1].gameObject.SetActive(true);
			}
			else if(nCount<1000)
			{
				int nNumber	=	int.Parse (nCount.ToString());
				
				nSize		=	5.93f;
				m_UICount[0].sprite		=	m_Field.getNumber(nNumber/100);
				m_UICount[1].sprite		=	m_Field.getNumber(nNumber/10%10);
				m_UICount[2].sprite		=	m_Field.getNumber(nNumber%10);
				
				m_UICount[0].gameObject.SetActive(true);
				m_UICount[1].gameObject.SetActive(true);
				m_UICount[2].gameObject.SetActive(true);
			}
			else
			{
				nSize	=	5.83f;
				
				// Counts of 1000 or more go through DEF_String.ShowShort, and each character of
				// the result picks one sprite. The short text must be no longer than the five
				// renderers built in Init.
				m_TempNum	=	DEF_String.ShowShort(nCount.ToString());
				
				float nPlus	=	0.0f;
				
				string	nText;

				float	nTempGab	=	0.0f;

				for(i=0;i<m_TempNum.Length;i++)
				{
					// Each character starts with a 0.08 gap; '.' and unmatched characters use
					// narrower gaps. The gaps are summed into nPlus.
					nTempGab	=	0.08f;

					nText	=	m_TempNum.Substring(i,1);
					
					// Digits '0' to '9' map to getNumber(0) to getNumber(9), and '.' maps to
					// getNumber(10).
					if(nText.Equals("0"))
					{
						m_UICount[i].sprite		=	m_Field.getNumber(0);
					}
					else if(nText.Equals("1"))
					{
						m_UICount[i].sprite		=	m_Field.getNumber(1);
					}
					else if(nText.Equals("2"))
					{
						m_UICount[i].sprite		=	m_Field.getNumber(2);
					}
					else if(nText.Equals("3"))
					{
						m_UICount[i].sprite		=	m_Field.getNumber(3);
					}
					else if(nText.Equals("4"))
					{
						m_UICount[i].sprite		=	m_Field.getNumber(4);
					}
					else if(nText.Equals("5"))
					{
						m_UICount[i].sprite		=	m_Field.getNumber(5);
					}
					else if(nText.Equals("6"))
					{
						m_UICount[i].sprite		=	m_Field.getNumber(6);
					}
					else if(nText.Equals("7"))
					{
						m_UICount[i].sprite		=	m_Field.getNumber(7);
					}
					else if(nText.Equals("8"))
					{
						m_UICount[i].sprite		=	m_Field.getNumber(8);
					}
					else if(nText.Equals("9"))
					{
						m_UICount[i].sprite		=	m_Field.getNumber(9);
					}
					else if(nText.Equals("."))
					{
						m_UICount[i].sprite		=	m_Field.getNumber(10);

						nTempGab	=	0.065f;
					}
					else if(nText.Equals("A"))
					{
						// Capital letters A to Z map to getAlphabet(0) to getAlphabet(25), and
						// lowercase a to z continue at 26 to 51.
						m_UICount[i].sprite		=	m_Field.getAlphabet(0);
					}
					else if(nText.Equals("B"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(1);
					}
					else if(nText.Equals("C"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(2);
					}
					else if(nText.Equals("D"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(3);
					}
					else if(nText.Equals("E"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(4);
					}
					else if(nText.Equals("F"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(5);
					}
					else if(nText.Equals("G"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(6);
					}
					else if(nText.Equals("H"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(7);
					}
					else if(nText.Equals("I"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(8);
					}
					else if(nText.Equals("J"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(9);
					}
					else if(nText.Equals("K"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(10);
					}
					else if(nText.Equals("L"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(11);
					}
					else if(nText.Equals("M"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(12);
					}
					else if(nText.Equals("N"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(13);
					}
					else if(nText.Equals("O"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(14);
					}
					else if(nText.Equals("P"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(15);
					}
					else if(nText.Equals("Q"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(16);
					}
					else if(nText.Equals("R"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(17);
					}
					else if(nText.Equals("S"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(18);
					}
					else if(nText.Equals("T"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(19);
					}
					else if(nText.Equals("U"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(20);
					}
					else if(nText.Equals("V"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(21);
					}
					else if(nText.Equals("W"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(22);
					}
					else if(nText.Equals("X"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(23);
					}
					else if(nText.Equals("Y"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(24);
					}
					else if(nText.Equals("Z"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(25);
					}
					else if(nText.Equals("a"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(26);
					}
					else if(nText.Equals("b"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(27);
					}
					else if(nText.Equals("c"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(28);
					}
					else if(nText.Equals("d"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(29);
					}
					else if(nText.Equals("e"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(30);
					}
					else if(nText.Equals("f"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(31);
					}
					else if(nText.Equals("g"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(32);
					}
					else if(nText.Equals("h"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(33);
					}
					else if(nText.Equals("i"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(34);
					}
					else if(nText.Equals("j"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(35);
					}
					else if(nText.Equals("k"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(36);
					}
					else if(nText.Equals("l"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(37);
					}
					else if(nText.Equals("m"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(38);
					}
					else if(nText.Equals("n"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(39);
					}
					else if(nText.Equals("o"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(40);
					}
					else if(nText.Equals("p"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(41);
					}
					else if(nText.Equals("q"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(42);
					}
					else if(nText.Equals("r"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(43);
					}
					else if(nText.Equals("s"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(44);
					}
					else if(nText.Equals("t"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(45);
					}
					else if(nText.Equals("u"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(46);
					}
					else if(nText.Equals("v"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(47);
					}
					else if(nText.Equals("w"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(48);
					}
					else if(nText.Equals("x"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(49);
					}
					else if(nText.Equals("y"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(50);
					}
					else if(nText.Equals("z"))
					{
						m_UICount[i].sprite		=	m_Field.getAlphabet(51);
					}
					else
					{
						// Any other character falls back to the zero sprite with a 0.04 gap.
						m_UICount[i].sprite		=	m_Field.getNumber(0);

						nTempGab	=	0.04f;
					}
					
					m_UICount[i].gameObject.SetActive(true);
					m_UICount[i].sortingOrder		=	DEF.gDamageDepth;

					nPlus		+=	nTempGab;
				}
			}

			// Both branches add effect_bag.gTabletPos; when DEF.gManagerLevel isn't 0 the icon
			// moves a further 0.1 left. For example, a one-digit count with gTabletPos 0 at level
			// 0 gives x = -0.07 + 6.0 = 5.93.
			if(DEF.gManagerLevel==0)
			{
				m_TempVec.Set(-0.07f+nSize+effect_bag.gTabletPos,0.52f,0);
			}
			else
			{
				m_TempVec.Set(-0.07f+nSize+effect_bag.gTabletPos-0.1f,0.52f,0);
			}

			m_UIIcon.transform.localPosition	=	m_TempVec;
			
			// The jewel is recorded only when the popup actually starts, because the busy path
			// returns before this line.
			DEF.UseJewel(nSort,nCount);
			
			// effect_bag's timer is started only if it is idle, so a run already in progress is
			// not restarted.
			if(effect_bag.gTimer==0)
			{
				effect_bag.gTimer	=	1;
			}
			
			return nCount;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Must run before Make, because Make reads m_Field, m_UIIcon and m_UICount. Each count
	/// renderer is looked up under the previous one, so the hierarchy must nest five "count"
	/// children.
	/// </summary>
	public void Init()
	{
		m_Field		=	GameObject.Find("UI Root").transform.Find("field").GetComponent<field>();
		
		m_UIIcon	=	transform.Find("jewel").GetComponent<SpriteRenderer>();
		
		m_UICount	=	new SpriteRenderer[5];
		
		m_UICount[0]	=	m_UIIcon.transform.Find("count").GetComponent<SpriteRenderer>();
		m_UICount[1]	=	m_UICount[0].transform.Find("count").GetComponent<SpriteRenderer>();
		m_UICount[2]	=	m_UICount[1].transform.Find("count").GetComponent<SpriteRenderer>();
		m_UICount[3]	=	m_UICount[2].transform.Find("count").GetComponent<SpriteRenderer>();
		m_UICount[4]	=	m_UICount[3].transform.Find("count").GetComponent<SpriteRenderer>();
		
		this.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// While a popup runs, the icon rises 0.001 per frame. The timer goes from 2 to 30, so the icon
	/// moves on 29 frames, a rise of 0.029, before the object is hidden.
	/// </summary>
	void Update()
	{
		if(m_Timer>0)
		{
			m_Timer++;
			
			m_TempVec			=	m_UIIcon.transform.localPosition;
			m_TempVec.y			+=	0.001f;
			m_UIIcon.transform.localPosition		=	m_TempVec;
			
			if(m_Timer>=30)
			{
				m_Timer	=	0;
				
				this.gameObject.SetActive(false);
			}
		}
	}
}
