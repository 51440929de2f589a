/*
 * Shows the won amount, opens this panel through GS.Inst.iTwin_Open and closes it again two
 * seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tripple_Congratulation : MonoBehaviour
{
    public static Tripple_Congratulation Inst;
    [SerializeField] private Text TXT_WON_AMOUNT;
    void Start()
    {
        Inst = this;
    }
    public void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        OPEN_CONGO();
    }
    void OPEN_CONGO()
    {
        GS.Inst.iTwin_Open(this.gameObject);
        // The close is called by name, and it is public so the panel can also be closed sooner.
        Invoke("CLOSE_CONGRATS", 2);
    }
    public void CLOSE_CONGRATS()
    {
        GS.Inst.iTwin_Close(this.gameObject, 0.3f);
    }
}
