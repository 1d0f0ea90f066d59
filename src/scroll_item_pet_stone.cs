/*
 * Rolls and shows one pet stone offer per slot, keeping it in the shared DEF.gPetBuyStoneSort,
 * gPetBuyStoneIndex and gPetBuyStonePrice arrays at m_Index. Init caches the children and the buy
 * popup, then RefreshInfo draws from those arrays. Refesh rerolls all three values first and then
 * calls RefreshInfo. RefreshInfo turns the price into one cash, soul or ruby amount, which
 * OnClick_Buy forwards to the popup unless the slot shows as finished. Init must run before either
 * refresh, since both use m_Index and the cached labels.
 */
using UnityEngine;

public class scroll_item_pet_stone : MonoBehaviour {

	////////////////////////////////////////////////////////////////////////
	// Member Variable
	////////////////////////////////////////////////////////////////////////

	pop_pet_stone_buy	m_POPBuy;

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder ();

	UISprite	m_UIIcon;			// 펫 스톤 아이콘
	UISprite	m_UIIconBack;		// 펫 스톤 아이콘의 배경
	UILabel		m_UIText;			// 펫 스톤의 정보
	UILabel		m_UICash;
	UILabel		m_UISoul;
	UILabel		m_UIRuby;
	UILabel		m_UIFinish;

	int m_Index;
	int m_Cash;
	int m_Soul;
	int m_Ruby;



	////////////////////////////////////////////////////////////////////////
	// Method
	////////////////////////////////////////////////////////////////////////

	// 상품을 갱신.
	public void Refesh ()
	{
		// Quality is drawn from 0 to 699: 0–100 gives 10, 101–200 gives 20, 201–300 gives 30,
		// 301–400 gives 50, and 401–699 (299 of the 700 values) gives 40.
		int itemType = Random.Range (0, 700);

		// 품질등급
		if( itemType <= 100 )		DEF.gPetBuyStoneSort[m_Index] = 10;
		else if( itemType <= 200 )	DEF.gPetBuyStoneSort[m_Index] = 20;
		else if( itemType <= 300 )	DEF.gPetBuyStoneSort[m_Index] = 30;
		else if( itemType <= 400 )	DEF.gPetBuyStoneSort[m_Index] = 50;
		else						DEF.gPetBuyStoneSort[m_Index] = 40;



		// 가격 등급
		itemType = Random.Range (0, 250);

		// Drawn from 0 to 249: up to 30 gives tier 0, 31 to 150 tier 1, 151 to 155 tier 2, the
		// rest tier 3. The same draw then picks the price below for tiers 0 to 2, so those price
		// checks only see values already inside the tier's range; tier 3 draws its own price.
		if( itemType <= 30 )				DEF.gPetBuyStoneIndex[m_Index] = 0;
		else if( itemType <= 150 )			DEF.gPetBuyStoneIndex[m_Index] = 1;
		else if( itemType <= 155 )			DEF.gPetBuyStoneIndex[m_Index] = 2;
		else								DEF.gPetBuyStoneIndex[m_Index] = 3;



		// 구매방법
		if( DEF.gPetBuyStoneIndex[m_Index] == 0 )
		{
			// 영혼석으로만 구매 가능.
			if( itemType < 80 )		DEF.gPetBuyStonePrice[m_Index] = 202000;
			else					DEF.gPetBuyStonePrice[m_Index] = 201000;
		}
		else if( DEF.gPetBuyStoneIndex[m_Index] == 1 )
		{
			// 해금상태 : 영혼석, 루비.
			if( itemType < 3 )			DEF.gPetBuyStonePrice[m_Index] = 203000;
			else if( itemType < 6 )		DEF.gPetBuyStonePrice[m_Index] = 204000;
			else if( itemType < 20 )	DEF.gPetBuyStonePrice[m_Index] = 205000;
			else if( itemType < 40 )	DEF.gPetBuyStonePrice[m_Index] = 206000;
			else if( itemType < 60 )	DEF.gPetBuyStonePrice[m_Index] = 207000;
			else						DEF.gPetBuyStonePrice[m_Index] = 300800;
		}
		else if( DEF.gPetBuyStoneIndex[m_Index] == 2 )
		{
			// 해금가능상태 : 루비
			DEF.gPetBuyStonePrice[m_Index] = 302000;
		}
		else if( DEF.gPetBuyStoneIndex[m_Index] == 3 )
		{
			// 해금불가능 : 루비, 캐쉬.
			if( Random.Range (0, 100) < 80 )	DEF.gPetBuyStonePrice[m_Index] = 300100;
			else					DEF.gPetBuyStonePrice[m_Index] = 103000;
		}

		RefreshInfo ();
	}

	// 화면을 갱신.
	public void RefreshInfo ()
	{
		// 정보 설정.
		m_TempStr.Remove (0, m_TempStr.Length);


		// The text is a color prefix, then the stone name, then a newline with "[-]" closing the
		// color, then the description.
		m_TempStr.Append (DEF.getSkillSortTextColorString (DEF.gPetBuyStoneSort[m_Index]));
		m_TempStr.Append (GLOBAL.get_PET_STONE_NAME (DEF.gPetBuyStoneSort[m_Index], DEF.gPetBuyStoneIndex[m_Index]));
		m_TempStr.Append ("\n[-]");
		m_TempStr.Append (GLOBAL.get_PET_STONE_TEXT (DEF.gPetBuyStoneSort[m_Index], DEF.gPetBuyStoneIndex[m_Index]));

		m_UIText.text = m_TempStr.ToString ();



		// 아이콘 설정.
		m_TempStr.Remove (0, m_TempStr.Length);
		m_TempStr.Append ("pet_stone_");
		// The sprite is pet_stone_ plus the sort list position + 1, an underscore, then the tier +
		// 1. For example, list position 0 and tier 1 give pet_stone_1_2.
		m_TempStr.Append ((DEF_Balancing_Pet.getStoneListIndex (DEF.gPetBuyStoneSort[m_Index]) + 1).ToString());
		m_TempStr.Append ("_");
		m_TempStr.Append ((DEF.gPetBuyStoneIndex[m_Index] + 1).ToString());

		m_UIIcon.spriteName = m_TempStr.ToString ();



		// 구매 버튼 표기.
		m_UICash.gameObject.SetActive (false);
		// All three buttons and amounts are cleared first. Only the currency chosen below then
		// stays visible, and no amount left from a previous offer reaches the buy popup.
		m_UISoul.gameObject.SetActive (false);
		m_UIRuby.gameObject.SetActive (false);
		m_Cash = 0;
		m_Soul = 0;
		m_Ruby = 0;

		// Prices above 10000 pack the currency and the amount together: amount = price % 100000
		// and currency = price / 100000. Example: 300800 gives currency 3 (ruby) and amount 800,
		// and 103000 gives cash 3000. Anything 10000 or below goes to Old_SetPrice.
		if( DEF.gPetBuyStonePrice[m_Index] > 10000 )
		{
			// 새로운 버전
			int Price = DEF.gPetBuyStonePrice[m_Index] % 100000;
			int Moneytype = DEF.gPetBuyStonePrice[m_Index] / 100000;

			if( Moneytype == 1 )		// 캐쉬
			{
				m_Cash = Price;
				m_UICash.text = m_Cash.ToString();
				m_UICash.gameObject.SetActive (true);
			}
			else if ( Moneytype == 2 )	// 영혼석
			{
				m_Soul = Price;
				m_UISoul.text = m_Soul.ToString();
				m_UISoul.gameObject.SetActive (true);
			}
			else if ( Moneytype == 3 )	// 루비
			{
				m_Ruby = Price;
				m_UIRuby.text = m_Ruby.ToString();
				m_UIRuby.gameObject.SetActive (true);
			}
		}
		else
		{
			// 옛날 버전
			Old_SetPrice ();
		}



		// 구매완료 버튼.
		if (DEF.gPetBuyStoneSort[m_Index] < 0 &&
			DEF.gPetBuyStoneIndex[m_Index] < 0)
		{
			// A negative sort and a negative tier together mark the offer as bought; the visible
			// finish label then also makes OnClick_Buy return early.
			m_UIFinish.gameObject.SetActive (true);
		}
		else
		{
			m_UIFinish.gameObject.SetActive (false);
		}
	}

	public void OnClick_Buy ()
	{
		if( m_UIFinish.gameObject.activeSelf )
			return;

		// Passes the amounts set by the latest RefreshInfo; at most one of the three is non-zero.
		m_POPBuy.OpenBuyPOP (m_Index, m_Cash, m_Soul, m_Ruby);
	}



	////////////////////////////////////////////////////////////////////////
	// Init
	////////////////////////////////////////////////////////////////////////

	public void Init (int nIndex, pop_pet_stone_buy nPOPBuy)
	{
		m_POPBuy = nPOPBuy;

		m_UIIcon = transform.Find ("icon").GetComponent <UISprite>();
		m_UIIconBack = m_UIIcon.transform.Find ("back").GetComponent <UISprite>();
		m_UIText = transform.Find ("text").GetComponent <UILabel>();

		m_UICash = transform.Find ("button_buy").Find("cash").GetComponent <UILabel>();
		m_UISoul = transform.Find ("button_buy").Find("soul").GetComponent <UILabel>();
		m_UIRuby = transform.Find ("button_buy").Find("ruby").GetComponent <UILabel>();

		m_UIFinish = transform.Find ("button_finish").GetComponent <UILabel>();

		m_Index = nIndex;
		// Only displays the stored offer; a new roll needs Refesh.
		RefreshInfo ();
	}



	////////////////////////////////////////////////////////////////////////
	// Function
	////////////////////////////////////////////////////////////////////////

	// 구버전의 가격 설정 호브 : 알수 없는 오류 발생시 호출.
	void Old_SetPrice ()
	{
		DEF.DEBUG ("--------- Old_SetPrice ---------");

		// Random.Range(0, 1000) returns 0 to 999, so temp is 0 to 99. Each call rolls again, so
		// repeated RefreshInfo calls can show different amounts for the same stored offer.
		int temp = Random.Range (0, 1000) % 100;

		if( DEF.gPetBuyStoneIndex[m_Index] == 0 )
		{
			if( temp < 80 )	m_Soul = 2000;
			else			m_Soul = 1000;

			m_UISoul.text = m_Soul.ToString();
			m_UISoul.gameObject.SetActive (true);
		}
		else if( DEF.gPetBuyStoneIndex[m_Index] == 1 )
		{
			// Under 60, five bands give soul 3000 to 7000; 60 and up gives 800 ruby instead.
			if( temp < 3 )	{
				m_Soul = 3000;
				m_UISoul.text = m_Soul.ToString();
				m_UISoul.gameObject.SetActive (true);
			}
			else if( temp < 6 )	{
				m_Soul = 4000;
				m_UISoul.text = m_Soul.ToString();
				m_UISoul.gameObject.SetActive (true);
			}
			else if( temp < 20 )	{
				m_Soul = 5000;
				m_UISoul.text = m_Soul.ToString();
				m_UISoul.gameObject.SetActive (true);
			}
			else if( temp < 40 )	{
				m_Soul = 6000;
				m_UISoul.text = m_Soul.ToString();
				m_UISoul.gameObject.SetActive (true);
			}
			else if( temp < 60 )	{
				m_Soul = 7000;
				m_UISoul.text = m_Soul.ToString();
				m_UISoul.gameObject.SetActive (true);
			}
			else					{
				m_Ruby = 800;
				m_UIRuby.text = m_Ruby.ToString();
				m_UIRuby.gameObject.SetActive (true);
			}
		}
		else if( DEF.gPetBuyStoneIndex[m_Index] == 2 )
		{
			m_Ruby = 2000;
			m_UIRuby.text = m_Ruby.ToString();
			m_UIRuby.gameObject.SetActive (true);
		}
		else if( DEF.gPetBuyStoneIndex[m_Index] == 3 )
		{
			// 80 of the 100 values give 100 ruby, and the rest give 3000 cash.
			if( temp < 80 )	{
				m_Ruby = 100;
				m_UIRuby.text = m_Ruby.ToString();
				m_UIRuby.gameObject.SetActive (true);
			}
			else					{
				m_Cash = 3000;
				m_UICash.text = m_Cash.ToString();
				m_UICash.gameObject.SetActive (true);
			}
		}
	}
}
