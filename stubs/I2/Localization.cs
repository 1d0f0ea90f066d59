// Stand-in for I2 Localization (I2.Loc): terms are looked up in the registered sources; a term no source holds is shown as itself.
using System.Collections.Generic;
using UnityEngine;

namespace I2.Loc
{
	public class TermData
	{
		public string Term;
		public string Description = "";
		public string[] Languages = new string[0];
	}

	public class LanguageSource
	{
		public List<string> mLanguages = new List<string>();
		public List<TermData> mTerms = new List<TermData>();

		public TermData GetTermData(string term, bool allowCategoryMistmatch = false)
		{
			return mTerms.Find(t => t.Term == term);
		}
	}

	public static class LocalizationManager
	{
		public static List<LanguageSource> Sources = new List<LanguageSource> { new LanguageSource() };
		static string gLanguage;
		// As I2 starts: the phone's language, until the game sets another.
		public static string CurrentLanguage
		{
			get { return gLanguage ?? (Application.systemLanguage == SystemLanguage.Korean ? "Korean" : "English"); }
			set { gLanguage = value; }
		}
		public static bool IsRight2Left { get; set; }

		/// <summary>
		/// The RTL and parameter arguments are ignored here, so no text is reshaped or filled in,
		/// unlike I2.
		/// </summary>
		public static string GetTermTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, GameObject localParametersRoot = null, string overrideLanguage = null)
		{
			string tLanguage = overrideLanguage ?? CurrentLanguage;
			foreach (var tSource in Sources)
			{
				TermData tData = tSource.GetTermData(Term);
				int i = tSource.mLanguages.IndexOf(tLanguage);
				if (tData != null && i >= 0 && i < tData.Languages.Length && !string.IsNullOrEmpty(tData.Languages[i])) return tData.Languages[i];
			}
			return Term;
		}
	}

	public class EventCallback
	{
		public MonoBehaviour Target;
		public string MethodName = "";

		public void Execute(Object Sender = null)
		{
			if (Target != null && !string.IsNullOrEmpty(MethodName)) Target.gameObject.SendMessage(MethodName, Sender);
		}
	}

	public class Localize : MonoBehaviour
	{
		public static string MainTranslation;
		public string mTerm = "";
		public EventCallback LocalizeCallBack = new EventCallback();

		public void SetTerm(string primary)
		{
			mTerm = primary;
			OnLocalize();
		}

		void OnEnable() { if (!string.IsNullOrEmpty(mTerm)) OnLocalize(); }

		public void OnLocalize()
		{
			MainTranslation = LocalizationManager.GetTermTranslation(mTerm, LocalizationManager.IsRight2Left);
			LocalizeCallBack.Execute(this);
			// Writes only to a UILabel on the same object; I2 finds whichever supported text
			// component is present.
			GetComponent<UILabel>().text = MainTranslation;
		}
	}
}
