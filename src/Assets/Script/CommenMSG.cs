/*
 * Drives a one-button message panel. MSG fills the title and text and opens the panel, BTN_OK
 * closes it, and Awake publishes the instance as Inst.
 */
using UnityEngine;
using UnityEngine.UI;

public class CommenMSG : MonoBehaviour
{
    public static CommenMSG Inst;

    public GameObject MSG_Panel;
    public Text TxtTitle;
    public Text TxtMessage;

    void Awake()
    {
        Inst = this;
    }

    public void MSG(string title, string message)
    {
        TxtTitle.text = title;
        TxtMessage.text = message;
        MSG_Panel.SetActive(true);
    }

    public void BTN_OK()
    {
        MSG_Panel.SetActive(false);
    }
}
