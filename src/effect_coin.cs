/*
 * Flies a cash coin sprite in two stages, each along a LeanTween spline. Make, which refuses while
 * the coin is in use, drops the coin from a fixed start point to the target over an arc in 0.2 s.
 * The coin then waits until OnClick is called or 5 s pass, and flies for 0.5 s to a fixed
 * collection point. After that it resets through Init and calls DEF.UseCash(1). m_Create marks a
 * coin in use, and Show and Hidden only toggle such coins.
 */
using UnityEngine;

public class effect_coin : MonoBehaviour
{
    bool m_Create;

    Vector3 m_TempVec;
    Vector3 m_StartVec;
    Vector3 m_MidVec;
    Vector3 m_EndVec;

    Vector3[] m_TempVecList = new Vector3[5];
    float START_MOTION = 0.0f;

    SpriteRenderer m_UICoin;
    GameObject m_Trailer;

    @field m_Field;

    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    void Awake()
    {
        m_Field = GameObject.Find("UI Root").transform.Find("field").GetComponent<@field>();
        m_UICoin = transform.GetComponent<SpriteRenderer>();
        // The sprite is taken once, at Awake, from the field's cash icon.
        m_UICoin.sprite = m_Field.getCashIcon();
        m_Trailer = transform.Find("trailer").gameObject;
    }

    public void Init()
    {
        m_Create = false;
        gameObject.SetActive(false);
    }

    public void Show()
    {
        if (m_Create == true) { gameObject.SetActive(true); }
    }

    public void Hidden()
    {
        if (m_Create == true) { gameObject.SetActive(false); }
    }

    float m_Frame = 0.0f;
    float m_DropFrame = 0.0f;
    bool m_Start = false;

    int m_CoinTimer = 0;
    int m_DropTimer = 0;

    public bool Make(Vector3 nPos, int nIndex)
    {
        if (m_Create == false)
        {
            // => Compomemt
            gameObject.SetActive(true);

            // Sub
            m_Trailer.gameObject.SetActive(true);

            // Create
            m_Create = true;

            // 만든다 기존 위치 에서 목표목표 위치로

            m_StartVec.Set(5.85f, 0.5f, 0);
            transform.localPosition = m_StartVec;

            m_EndVec = nPos; // 목표 위치를 입력하고 전달 받는다

            // The middle point sits halfway along x at height 0.55, forming the arc; from (5.85,
            // 0.5) to (1.85, 0) it is (3.85, 0.55).
            m_MidVec.Set(Vector3.Lerp(m_StartVec, m_EndVec, 0.5f).x, 0.55f, 0);

            m_TempVecList[0] = m_StartVec;
            m_TempVecList[1] = m_StartVec;
            m_TempVecList[2] = m_MidVec;
            // 마지막 둘은 서로 같으므로 목표에 딱 붙혀놓고 끝낼 수 있다

            m_TempVecList[3] = m_EndVec;
            m_TempVecList[4] = m_EndVec;

            // 방향을 전환하면서 튀어오르는 식의 이동이 가능하다
            LeanTween.moveSplineLocal(m_UICoin.gameObject, m_TempVecList, 0.2f);

            // The trailer stays hidden during the drop and is shown again when the fly-out starts.
            m_Trailer.gameObject.SetActive(false);

            // => Local
            m_Frame = 0.0f;
            m_Start = false;

            // Threshold m_Frame must reach before the fly-out, e.g. index 2 gives 0.4. m_Frame
            // stays at 0 while waiting, so the fly-out starts only when OnClick lifts it to this
            // value, and it ends 0.5 s later whatever the index.
            START_MOTION = 0.2f + (nIndex * 0.1f);
            m_DropFrame = 0.0f;
            return true;
        }
        return false;
    }

    public bool OnClick()
    {
        // Only a waiting coin responds; idle or already flying coins return false, so a second tap
        // does nothing.
        if (m_Create == true && m_Frame < START_MOTION)
        {
            m_Frame = START_MOTION;
            return true;
        }
        return false;
    }

    void Update()
    {
        // Pay
        if (m_Create == true)
        {
            // Move
            if (m_Frame >= START_MOTION)
            {
                m_Frame += Time.deltaTime;

                // Runs once per flight: the second spline starts at the drop target, bumps 0.1
                // left and 0.2 up, and ends at (4.66, 0.05).
                if (m_Start == false)
                {
                    m_Start = true;

                    m_TempVecList[0] = m_EndVec;
                    m_TempVecList[1] = m_EndVec;
                    m_TempVecList[2] = new Vector3(m_EndVec.x - 0.1f, m_EndVec.y + 0.2f, 0.0f);
                    m_TempVecList[3] = new Vector3(4.66f, 0.05f, 0);
                    m_TempVecList[4] = new Vector3(4.66f, 0.05f, 0);

                    LeanTween.moveSplineLocal(m_UICoin.gameObject, m_TempVecList, 0.50f);

                    m_Trailer.gameObject.SetActive(true);
                }

                // Once the 0.5 s tween has had its time, Init frees the coin for another Make, and
                // then DEF.UseCash(1) is called.
                if (m_Frame >= START_MOTION + 0.5f)
                {
                    // 여기로 들어오는 곳은 끝내고.
                    Init();
                    DEF.UseCash(1);
                }
            }
            // Drop
            else
            {
                m_DropFrame += Time.deltaTime;
                // Five seconds of waiting take the same path as a tap.
                if (m_DropFrame > 5.0f)
                {
                    OnClick();
                }
            }
        }
    }
}
