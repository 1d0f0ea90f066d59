using UnityEngine;

/// <summary>
/// Music and effect player at UI Root/MySoundPlay. There is no sound device here, so it keeps what
/// would play: the current background track and the count and name of the last effect. Nothing
/// plays while DEF.gSound_ON is not 1.
/// </summary>
public class MySoundPlay : MonoBehaviour
{
	public string m_BGM = string.Empty;
	public string m_LastSound = string.Empty;
	public int m_SoundCount = 0;

	public void PlayBGM(DEF_SOUND.BG nBG)
	{
		if(DEF.gSound_ON != 1)
		{
			return;
		}
		m_BGM = nBG.ToString();
		Debug.Log("MySoundPlay BGM : " + m_BGM);
	}

	public void StopBGM()
	{
		if(m_BGM.Length > 0)
		{
			Debug.Log("MySoundPlay BGM stop : " + m_BGM);
		}
		m_BGM = string.Empty;
	}

	public void Sound_ATTACK()
	{
		PlaySound("ATTACK");
	}

	public void Sound_MONSTER()
	{
		PlaySound("MONSTER");
	}

	// Effects come with every hit, so they are only counted, not logged.
	void PlaySound(string nName)
	{
		if(DEF.gSound_ON != 1)
		{
			return;
		}
		m_LastSound = nName;
		m_SoundCount++;
	}
}
