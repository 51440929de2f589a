// A history row of the Spintowin_GameInfo panel: the shared row (Wheel_PFB_Hist) pointed at Spintowin_GameInfo.
public class Spintowin_PFB_Hist : Wheel_PFB_Hist
{
    protected override void Select_Row(string id)
    {
        Spintowin_GameInfo.Inst.SelectedRow_DATA_ID = id;
    }

    protected override void Show_Details(string ticketid, string gameid, string totplayed, string result, string mainWon, JSONObject data)
    {
        Spintowin_GameInfo.Inst.SET_DetailsPAGE(ticketid, gameid, totplayed, result, mainWon, data);
    }
}
