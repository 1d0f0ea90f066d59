/// <summary>
/// The pet table, the four timed hero skills and the four passive blessings. Skill start and length
/// are DEF.gATT/gSPD/gGOLD/gPETTime (DEF.GetSystemTime ticks) and ...TimeMax (seconds); a blessing is
/// its end in DEF.gServerTime milliseconds, DEF.gSkillPassiveTime[PASSIVE].
/// </summary>
public static class Datamanager {

	// Values are the pop_skill row indexes.
	public enum SKILL { SPEED = 0, ATT = 1, JEWEL = 2, PET = 3 }
	public enum PASSIVE { GOLD = 0, MONGOLD = 1, JEWEL = 2, EMBLE = 3 }

	public static bool gATTUse = false;
	public static bool gSPDUse = false;
	public static bool gJewelUse = false;
	public static bool gPETUse = false;

	// Pet index is sort * 10 + grade; list rows index it too, so it covers the 200 rows of pop_pet_list.
	static struct_pet_info[] gPetInfo;

	public static void LoadData() {
		gPetInfo = new struct_pet_info[200];
		for(int i = 0; i < gPetInfo.Length; i++) {
			gPetInfo[i] = new struct_pet_info();
			gPetInfo[i].SetInfo(i);
		}
		DEF_Balancing_SoulMode.Init();
	}

	//--------------------------------------------------
	// Pets

	public static struct_pet_info getPetInfo(int nIndex) {
		return gPetInfo[nIndex];
	}

	/// <summary>
	/// Sum of the pet's open skills with this skill index (open: level reached and unlocked by SkillUP).
	/// </summary>
	public static double getPetSkillFind(struct_save_pet nPet, int nSkill) {
		double tValue = 0;
		struct_pet_info tInfo = getPetInfo(nPet.Index);
		for(int i = 0; i < 8 && i <= nPet.Skill; i++) {
			if(tInfo.SKILL_INDEX(i) == nSkill && nPet.Level >= DEF.SKILL_LEVEL[i]) {
				tValue += tInfo.SKILL_EFFECT(nPet, i);
			}
		}
		return tValue;
	}

	/// <summary>
	/// The skill summed over every owned pet.
	/// </summary>
	public static double getPetSkillAbillity(int nSkill) {
		double tValue = 0;
		for(int i = 0; i < DEF.gPetList.Length; i++) {
			if(DEF.gPetList[i].Index >= 0) {
				tValue += getPetSkillFind(DEF.gPetList[i], nSkill);
			}
		}
		return tValue;
	}

	//--------------------------------------------------
	// Timed skills

	/// <summary>
	/// Starts the skill for nTime seconds; a running skill gets the time added.
	/// </summary>
	public static void SkillStart(SKILL nSkill, int nTime) {
		if(SkillUse(nSkill)) {
			setTimeMax(nSkill, (int)getSkillMaxTime(nSkill) + nTime);
		}
		else {
			setTime(nSkill, DEF.GetSystemTime());
			setTimeMax(nSkill, nTime);
		}
	}

	public static bool SkillUse(SKILL nSkill) {
		long tMax = getSkillMaxTime(nSkill);
		return tMax > 0 && DEF.GetSystemTime() - getTime(nSkill) < tMax * 10000000L;
	}

	public static void UseSkill(SKILL nSkill) {
		SetUse(nSkill, true);
	}

	public static void EndSkill(SKILL nSkill) {
		SetUse(nSkill, false);
	}

	// The flags feed the balancing, so a change recomputes it.
	static void SetUse(SKILL nSkill, bool nUse) {
		bool tOld;
		switch(nSkill) {
		case SKILL.ATT:		tOld = gATTUse;		gATTUse = nUse;		break;
		case SKILL.SPEED:	tOld = gSPDUse;		gSPDUse = nUse;		break;
		case SKILL.JEWEL:	tOld = gJewelUse;	gJewelUse = nUse;	break;
		default:			tOld = gPETUse;		gPETUse = nUse;		break;
		}
		if(tOld != nUse) {
			DEF_Balancing.AllDataRefresh();
		}
	}

	public static long getTime(SKILL nSkill) {
		switch(nSkill) {
		case SKILL.ATT:		return DEF.gATTTime;
		case SKILL.SPEED:	return DEF.gSPDTime;
		case SKILL.JEWEL:	return DEF.gGOLDTime;
		default:			return DEF.gPETTime;
		}
	}

	public static void setTime(SKILL nSkill, long nTime) {
		switch(nSkill) {
		case SKILL.ATT:		DEF.gATTTime = nTime;	break;
		case SKILL.SPEED:	DEF.gSPDTime = nTime;	break;
		case SKILL.JEWEL:	DEF.gGOLDTime = nTime;	break;
		default:			DEF.gPETTime = nTime;	break;
		}
	}

	public static long getSkillMaxTime(SKILL nSkill) {
		switch(nSkill) {
		case SKILL.ATT:		return DEF.gATTTimeMax;
		case SKILL.SPEED:	return DEF.gSPDTimeMax;
		case SKILL.JEWEL:	return DEF.gGOLDTimeMax;
		default:			return DEF.gPETTimeMax;
		}
	}

	public static void setTimeMax(SKILL nSkill, int nTime) {
		switch(nSkill) {
		case SKILL.ATT:		DEF.gATTTimeMax = nTime;	break;
		case SKILL.SPEED:	DEF.gSPDTimeMax = nTime;	break;
		case SKILL.JEWEL:	DEF.gGOLDTimeMax = nTime;	break;
		default:			DEF.gPETTimeMax = nTime;	break;
		}
	}

	//--------------------------------------------------
	// Passive blessings

	/// <summary>
	/// Adds nTime seconds to blessing nIndex, from now when it has run out.
	/// </summary>
	public static void PlusSkillPassvieTime(int nIndex, long nTime) {
		if(DEF.gSkillPassiveTime[nIndex] < DEF.gServerTime) {
			DEF.gSkillPassiveTime[nIndex] = DEF.gServerTime;
		}
		DEF.gSkillPassiveTime[nIndex] += nTime * 1000L;
	}

	/// <summary>
	/// Seconds the blessing has left, 0 when it is off.
	/// </summary>
	public static long CheckSkillPassiveTime(PASSIVE nPassive) {
		long tLeft = DEF.gSkillPassiveTime[(int)nPassive] - DEF.gServerTime;
		return tLeft > 0 ? tLeft / 1000L : 0L;
	}
}
