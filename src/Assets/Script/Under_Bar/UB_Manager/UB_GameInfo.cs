/// <summary>
/// Andar Bahar's game-info screen. The history, report, claim, all-claim and cancel-bet requests of
/// Wheel_GameInfo each go to the matching ANDAR_BAHAR_ method of SocketEventManager.Inst, with
/// arguments passed through unchanged. Awake publishes the instance as Inst.
/// </summary>
public class UB_GameInfo : Wheel_GameInfo
{
    public static UB_GameInfo Inst;

    void Awake()
    {
        Inst = this;
    }

    protected override JSONObject GAME_HISTORY(bool filter, string startDate, string endDate) { return SocketEventManager.Inst.ANDAR_BAHAR_GAME_HISTORY(filter, startDate, endDate); }
    protected override JSONObject REPORT(bool filter, string startDate, string endDate) { return SocketEventManager.Inst.ANDAR_BAHAR_REPORT(filter, startDate, endDate); }
    protected override JSONObject CLAIM() { return SocketEventManager.Inst.ANDAR_BAHAR_CLAIM(); }
    protected override JSONObject ALL_CLAIM() { return SocketEventManager.Inst.ANDAR_BAHAR_ALL_CLAIM(); }
    protected override JSONObject CANCEL_BET() { return SocketEventManager.Inst.ANDAR_BAHAR_CANCEL_BET(); }
}
