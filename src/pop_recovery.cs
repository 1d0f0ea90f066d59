/*
 * Runs account recovery through a popup with several panels. On iOS it only shows a stored ID. On
 * other platforms, Open picks a panel from the saved DEF.gLog and DEF.gRankingID. A successful ID
 * request through MyCloud stores "recovery_" plus the ID and saves it, so later opens take the
 * recovered branch. That branch either shows success or calls Recovery, which downloads save data
 * into EncryptedPlayerPrefs and DEF.gSaveData. onChangeInput keeps the ID field limited to ASCII
 * letters and digits.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text;

public class pop_recovery : MonoBehaviour
{
    /// <summary>
    /// Open reads this flag once a recovery ID is saved: true loads the data straight away, and
    /// false only shows the success panel.
    /// </summary>
    public static Boolean gRecoveryData = false;

    public pop_setting m_POPSetting;

    public GameObject m_POPWait;

    private UIInput m_UIInput;

    private UISprite m_UIPOP_IOS;
    private UILabel m_UIIOS_ID;

    private UISprite m_UIPOP;
    private UISprite m_UIRecovery;
    private UISprite m_UISuccess;
    private UISprite m_UIFail;
    private UISprite m_UIReject;
    private UILabel m_UILoadSuccess;


    public void Open()
    {
        gameObject.SetActive(true);

        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            m_UIPOP_IOS.gameObject.SetActive(true);
            m_UIPOP.gameObject.SetActive(false);

            // On iOS this ID label is shown, and none of the recovery steps are.
            m_UIIOS_ID.text = DEF.gGooglePlayGameID;

        }
        else
        {
            m_UIPOP_IOS.gameObject.SetActive(false);
            m_UIPOP.gameObject.SetActive(true);

            m_UIRecovery.gameObject.SetActive(false);
            m_UISuccess.gameObject.SetActive(false);
            m_UIFail.gameObject.SetActive(false);
            m_UIReject.gameObject.SetActive(false);

            m_UILoadSuccess.gameObject.SetActive(false);

            // A DEF.gLog that starts with "recovery_" means StartRecoveryRequest already succeeded
            // for some ID.
            if (DEF.gLog.StartsWith("recovery_"))
            {   
                if (gRecoveryData)
                {
                    m_UIPOP.gameObject.SetActive(false);
                    Recovery();
                }
                else
                {
                    m_UISuccess.gameObject.SetActive(true);
                } 
            }
            else
            {
                // When no recovery is saved, ID entry is offered only if DEF.gRankingID is empty;
                // otherwise the reject panel appears.
                if (DEF.gRankingID.Length < 1)
                {
                    m_UIRecovery.gameObject.SetActive(true);
                }
                else
                {
                    m_UIReject.gameObject.SetActive(true);
                }
            }
        }  
    }

    public void OnClick_Recovery()
    {
        m_POPWait.gameObject.SetActive(true);
        StartCoroutine(StartRecoveryRequest());
    }

    IEnumerator StartRecoveryRequest()
    {
        // Keeps the wait panel up for one second before the request. MyCloud.RecoveryRequest then
        // returns its result directly.
        yield return new WaitForSeconds(1);

        string tID = m_UIInput.value;
        string tResult = MyCloud.RecoveryRequest(tID);

        DEF.DEBUG("StartRecoveryRequest : " + tResult);

        m_POPWait.gameObject.SetActive(false);

        m_UIRecovery.gameObject.SetActive(false);
        // Only the exact string "SUCCESS" counts as success. The ID is then stored as, for
        // example, "recovery_ab12", and both saves run so the next Open takes the saved-recovery
        // branch.
        if (tResult.Equals("SUCCESS"))
        {
            DEF.gLog = "recovery_" + tID;

            DEF.SAVE();
            DEF.SAVE_DEVICE();

            m_UISuccess.gameObject.SetActive(true);

            m_POPSetting.RefreshRecoveryButton();
        }
        else
        {
            m_UIFail.gameObject.SetActive(true);
        }

        yield return null;
    }

    public void Recovery()
    {
        m_POPWait.gameObject.SetActive(true);
        StartCoroutine(StartRecovery());
    }

    /// <summary>
    /// Runs to the end inside the StartCoroutine call, because its only yield comes last.
    /// </summary>
    IEnumerator StartRecovery()
    {
        // Replace removes every "recovery_" occurrence in the string, so "recovery_ab12" gives
        // "ab12".
        String tRankID = DEF.gLog.Replace("recovery_", string.Empty);
        string tResult = MyCloud.RecoveryData(tRankID, true);

        m_POPWait.gameObject.SetActive(false);

        m_UIPOP.gameObject.SetActive(true);
        // For a reply such as "OK_" followed by data, everything after the three-character prefix
        // becomes the new gSave value. That value is then read back into DEF.gSaveData.
        if (tResult.StartsWith("OK_"))
        {
            MyGameCenter.gResetPOP = true;
            tResult = tResult.Remove(0, 3);

            EncryptedPlayerPrefs.SetString("gSave", tResult);
            DEF.SAVE_DEVICE();

            DEF.gSaveData = EncryptedPlayerPrefs.GetString("gSave");

            m_UILoadSuccess.gameObject.SetActive(true);
        }
        else
        {
            m_UIFail.gameObject.SetActive(true);
        }

        yield return null;
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void OnClick_CloseAndMail()
    {
        MyAllPlugin.GetInstance().Email();
        gameObject.SetActive(false);
    }

    public void OnClick_Restart()
    {
        MyAndroidPlugin.GetInstance().CallJavaFunc("RestartGame", string.Empty);
    }

    /// <summary>
    /// Goes back from the fail panel to the ID entry panel.
    /// </summary>
    public void OnClick_Ok_FromFail()
    {
        m_UIRecovery.gameObject.SetActive(true);
        m_UIFail.gameObject.SetActive(false);
    }

	// Use this for initialization
    void Awake()
    {
        // Every child path must exist with exactly these names. Otherwise Find returns null and
        // the GetComponent call throws.
        m_UIPOP_IOS = transform.Find("pop_ios").GetComponent<UISprite>();
        m_UIIOS_ID = m_UIPOP_IOS.transform.Find("recovery").Find("id").GetComponent<UILabel>();

        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UIRecovery = transform.Find("pop").Find("recovery").GetComponent<UISprite>();
        m_UISuccess = transform.Find("pop").Find("success").GetComponent<UISprite>();
        m_UIFail = transform.Find("pop").Find("fail").GetComponent<UISprite>();
        m_UIReject = transform.Find("pop").Find("reject").GetComponent<UISprite>();

        m_UILoadSuccess = transform.Find("pop").Find("load_success").GetComponent<UILabel>();

        m_UIInput = transform.Find("pop").Find("recovery").Find("Input").GetComponent<UIInput>();
    }


    public void onChangeInput()
    {
        String tText = m_UIInput.value;

        String tNumbObj = string.Empty;


        // Every character is counted, kept or not, so only the first ten input characters are
        // checked. For example, "abc!defghijk" becomes "abcdefghi".
        int tCount = 0;
        char[] tArray = tText.ToCharArray();
        foreach (char tChar in tArray)
        {
            tCount++;
            if (tCount <= 10)
            {
                if ('a' <= tChar && tChar <= 'z')
                {
                    tNumbObj += tChar;
                }
                else if ('A' <= tChar && tChar <= 'Z')
                {
                    tNumbObj += tChar;
                }
                else if ('0' <= tChar && tChar <= '9')
                {
                    tNumbObj += tChar;
                }
            }
        }

        m_UIInput.value = tNumbObj;

    }

    
}
