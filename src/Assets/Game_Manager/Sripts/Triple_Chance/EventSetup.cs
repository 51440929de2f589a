using System;

// The Triple Chance event hub: the history and report rows of Spintowin_EventSystem, plus the top-box event.
public class EventSetup : Spintowin_EventSystem
{
    public static new EventSetup Inst;

    public static event Action<string> SelectedTOPBOX;

    void Start()
    {
        Inst = this;
    }

    public static void MYSelectedTOPBOX(string nameselected)
    {
        if (SelectedTOPBOX != null)
        {
            SelectedTOPBOX(nameselected);
        }
    }

    public void EVENT_SYSTEM_NUMBER_CLEAR()
    {
        SelectedTOPBOX = null;
    }
}
