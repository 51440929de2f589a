/*
 * Shows the win popup. OPEN_CONGRATS writes the amount and opens the panel one second later, and
 * CLOSE_CONGRATS clears the text and tweens it shut over 0.3 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class UB_Congratulation : MonoBehaviour
{
    public static UB_Congratulation Inst;

    [SerializeField] private Text TXT_WON_AMOUNT;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }

    public void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT .text = amount;
        // Invoke finds OPEN_CONGO by its name string, so renaming that method stops the delayed
        // open without a compile error.
        Invoke("OPEN_CONGO", 1f);
    }

    void OPEN_CONGO()
    {
        GS.Inst.iTwin_Open(gameObject);
    }
    public void CLOSE_CONGRATS()
    {
        TXT_WON_AMOUNT.text = "";
        GS.Inst.iTwin_Close(gameObject,0.3f);
    }
}
