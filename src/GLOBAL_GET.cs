/*
 * Sets the text of the UILabel on the same GameObject once, in Awake, from the string tables. It
 * uses the single Tag if one is set, otherwise ComboBase with ComboArg1 put into it, in Korean or
 * English depending on RootInit.LANGUAGE.
 */
using UnityEngine;

public class GLOBAL_GET : MonoBehaviour {

	public GLOBAL.TAG Tag = GLOBAL.TAG.NOTAG;
    public GLOBAL.TAG ComboBase = GLOBAL.TAG.NOTAG;
    public GLOBAL.TAG ComboArg1 = GLOBAL.TAG.NOTAG;
    private UILabel m_UIText;
    
    void Awake()
    {
        m_UIText = this.transform.GetComponent<UILabel>();
        if (RootInit.LANGUAGE == "Korean")
        {
            // Tag takes priority; the combo fields are read only when Tag is NOTAG.
            if (Tag != GLOBAL.TAG.NOTAG)
                m_UIText.text = GLOBAL.GetString(Tag);
            else m_UIText.text = GLOBAL.GetStringCombo(ComboBase, ComboArg1);
        }
        else
        {
            if (Tag != GLOBAL.TAG.NOTAG)
                m_UIText.text = GLOBAL.GetStringEN(Tag);
            else m_UIText.text = GLOBAL.GetStringComboEN(ComboBase, ComboArg1);
        }
    }
}
