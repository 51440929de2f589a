using UnityEngine;
using UnityEngine.UI;

public class Sorat_0_To_9_NumberHendler : MonoBehaviour
{
    public static Sorat_0_To_9_NumberHendler Inst;

    public Text Txt_MyBet;
    public string My_Last_BetValue, Type;
    public void ON_CLICK_LEFT_MOUSE_BUTTON() { }
    public void On_Click_Right_Mouse() { }
    public void IM_CLEAR() { }
    public void IM_DOUBLE() { }
    public void IM_Reset() { }
    public void REPET_LAST_BET() { }
    public void REPET_LAST_BET_Start() { }
    public void Reset_WinAnim() { }

    void Start()
    {
        Inst = this;
    }
}
