/// <summary>
/// Plain record of a player's id, name, chip totals and table id.
/// </summary>
public class UserData
{
    public string Id;
    public string Name;
    public double TotalChips;
    public double WonChips;
    public string CurrentTableId;
}
