/// <summary>
/// Binds the shared wheel game flow (Wheel_Manager) to the ROULETTE0 requests built by
/// SocketEventManager and sends result data to the Roullate_0_10Card_History strip. Awake sets Inst
/// before calling the base Awake, so Inst already points here while the base wake-up runs. Each
/// override only builds an envelope or forwards data; it sends nothing itself.
/// </summary>
public class Roullate_0_Manager : Wheel_Manager
{
    public static Roullate_0_Manager Inst;

    protected override void Awake()
    {
        Inst = this;
        base.Awake();
    }

    protected override JSONObject GAME_INFO() { return SocketEventManager.Inst.ROULETTE0_GAME_INFO(true); }
    protected override JSONObject PLACE_BET(int betValue, string card) { return SocketEventManager.Inst.ROULETTE0_PLACE_BET(betValue, card); }
    protected override JSONObject AUTO_ON_OFF(bool ac) { return SocketEventManager.Inst.ROULETTE0_AUTO_ON_OFF(ac); }
    protected override JSONObject REPEAT_BET() { return SocketEventManager.Inst.ROULETTE0_REPEAT_BET(); }
    protected override JSONObject CLOSE() { return SocketEventManager.Inst.ROULETTE0_CLOSE_GAME(); }
    protected override JSONObject CLAIM_TICKET(string ticketID) { return SocketEventManager.Inst.ROULETTE0_CLAIM_TICKET(ticketID); }
    protected override void SET_HISTO(JSONObject data) { Roullate_0_10Card_History.Inst.SET_HISTO(data); }
}
