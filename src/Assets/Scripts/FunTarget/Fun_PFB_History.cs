// A history row of the Fun_GameInfo panel: the shared row (Wheel_PFB_Hist) pointed at Fun_GameInfo.
public class Fun_PFB_History : Wheel_PFB_Hist
{
    protected override void Select_Row(string id)
    {
        Fun_GameInfo.Inst.SelectedRow_DATA_ID = id;
    }

    protected override void Show_Details(string ticketid, string gameid, string totplayed, string result, string mainWon, JSONObject data)
    {
        Fun_GameInfo.Inst.SET_DetailsPAGE(ticketid, gameid, totplayed, result, mainWon, data);
    }
}
