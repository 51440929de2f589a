/*
 * Shows a win amount: OPEN_CONGRATS writes the text at once and, one second later through Invoke,
 * passes this panel to GS.Inst.iTwin_Open, while CLOSE_CONGRATS clears the text and passes the
 * panel to iTwin_Close.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_Congratulation : MonoBehaviour
{
    public static Spintowin_Congratulation Inst;

    [SerializeField]
    private Text TXT_WON_AMOUNT;

    void Start()
    {
        Inst = this;
    }

    public void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        Invoke("OPEN_CONGO", 1f);
    }

    private void OPEN_CONGO()
    {
        GS.Inst.iTwin_Open(this.gameObject);
    }

    public void CLOSE_CONGRATS()
    {
        TXT_WON_AMOUNT.text = "";
        GS.Inst.iTwin_Close(this.gameObject,0.3f);
    }
}
