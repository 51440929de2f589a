/// <summary>
/// Binds the shared wheel game flow (Wheel_Manager) to the ROULETTE_MINI requests built by
/// SocketEventManager; a ticket claim goes out as ROULETTE_MINI_CLAIM with the ticket id. Result
/// data goes to the Roullate_Mini_10CardHiistory strip. Inst is set before the base Awake runs.
/// WINNING_SCREEN moves the result wheel to Win_wheel_Number only when Take is false, and does so
/// before the base winning screen runs.
/// </summary>
public class Roullate_Mini_Manager : Wheel_Manager
{
    public static Roullate_Mini_Manager Inst;

    protected override void Awake()
    {
        Inst = this;
        base.Awake();
    }

    protected override JSONObject GAME_INFO() { return SocketEventManager.Inst.ROULETTE_MINI_GAME_INFO(true); }
    protected override JSONObject PLACE_BET(int betValue, string card) { return SocketEventManager.Inst.ROULETTE_MINI_PLACE_BET(betValue, card); }
    protected override JSONObject AUTO_ON_OFF(bool ac) { return SocketEventManager.Inst.ROULETTE_MINI_AUTO_ON_OFF(ac); }
    protected override JSONObject REPEAT_BET() { return SocketEventManager.Inst.ROULETTE_MINI_REPEAT_BET(); }
    protected override JSONObject CLOSE() { return SocketEventManager.Inst.ROULETTE_MINI_CLOSE_GAME(); }
    protected override JSONObject CLAIM_TICKET(string ticketID) { return SocketEventManager.Inst.ROULETTE_MINI_CLAIM(ticketID); }
    protected override void SET_HISTO(JSONObject data) { Roullate_Mini_10CardHiistory.Inst.SET_HISTO(data); }

    // The ball lands on the drawn number when the winner is declared, as Roulette 00's does.
    public override void WINNING_SCREEN(JSONObject data)
    {
        if (!Take)
        {
            Roullate_Mini_ResultSpinner.Inst.ResultBallSwap(Win_wheel_Number);
        }
        base.WINNING_SCREEN(data);
    }
}
