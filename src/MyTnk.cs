using UnityEngine;

/// <summary>
/// TNK offerwall, opened by the phone side; its rewards arrive through the shop like the others.
/// </summary>
public class MyTnk : MonoBehaviour
{
	public void OnClick_Open_Offerwall()
	{
		MyAndroidPlugin.GetInstance().CallJavaFunc("TNK_ShowOfferwall", DEF.gRankingID);
	}
}
