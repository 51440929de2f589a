/// <summary>
/// Fits the shared info panel (Wheel_GameInfo) with the ROULETTE_EUROPEAN requests. Each override
/// only builds its history, report, claim, all-claim or cancel envelope through SocketEventManager,
/// and the base class sends it through SocketHandler. Inst is set in Awake, while the base sets
/// Current in Start.
/// </summary>
public class EU_GameInfo : Wheel_GameInfo
{
    public static EU_GameInfo Inst;

    void Awake()
    {
        Inst = this;
    }

    protected override JSONObject GAME_HISTORY(bool filter, string startDate, string endDate) { return SocketEventManager.Inst.ROULETTE_EUROPEAN_GAME_HISTORY(filter, startDate, endDate); }
    protected override JSONObject REPORT(bool filter, string startDate, string endDate) { return SocketEventManager.Inst.ROULETTE_EUROPEAN_REPORT(filter, startDate, endDate); }
    protected override JSONObject CLAIM() { return SocketEventManager.Inst.ROULETTE_EUROPEAN_CLAIM(); }
    protected override JSONObject ALL_CLAIM() { return SocketEventManager.Inst.ROULETTE_EUROPEAN_ALL_CLAIM(); }
    protected override JSONObject CANCEL_BET() { return SocketEventManager.Inst.ROULETTE_EUROPEAN_CANCEL_BET(); }
}
