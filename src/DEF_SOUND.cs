/// <summary>
/// The sound table: the clip name of each background music and effect that MySoundPlay plays.
/// </summary>
public static class DEF_SOUND {

	public enum BG { FIELD }
	public enum EFFECT { ATTACK, MONSTER }

	public static string[] gBGName;
	public static string[] gEffectName;

	public static void LoadSound() {
		gBGName = new string[] { "sound/bg_field" };
		gEffectName = new string[] { "sound/attack", "sound/monster" };
	}
}
