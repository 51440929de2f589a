/*
 * Tests the Lucky Sorat table in the same way as the card tables. Each test boots a fresh Session,
 * logs in and opens the Sorat scene with a 4 s spin. The helpers read the round timer and the
 * balance from the manager's fields. This lets waits require betting to be open with at least 11 s
 * left, and lets balances be compared as numbers. Tests cover the board on joining, bet editing,
 * sending at ten seconds, the spin with auto claim, the info panel, ticket claims and server
 * pushes.
 */
using CasinoHost;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Casino.Tests
{
    /// <summary>Lucky Sorat (scene 13), through the host's scene and the server stand-in.</summary>
    public class SoratTests
    {
        /// <summary>
        /// Rounds default to 14 s, and the GAME ID text appearing marks the table as ready. Passing
        /// print as false turns print mode off from the start.
        /// </summary>
        static Session Join(int round = 14, bool print = true) { return Session.Game("BtnSorat", "Sorat", "TxtGameID: GAME ID : ", round, 4, print); }

        static int Timer()
        {
            // A timer text that is not a number leaves t at 0, which keeps UntilBetting waiting.
            int.TryParse(((Text)SceneKit.Get(SceneKit.Get(Sorat_Manager.Inst, "TimerHendler"), "TXT_Timer_Counter")).text, out int t);
            return t;
        }

        static void UntilBetting(Session s)
        {
            // Betting must be open with at least 11 s left, so that the steps finish before the
            // ten-second send.
            s.Until(() => Sorat_Manager.Inst.CLICK_ACTION && Timer() >= 11, "betting", 30);
        }

        /// <summary>
        /// The text is parsed as a float, so the asserts compare amounts rather than their
        /// formatting.
        /// </summary>
        static float Balance() { return float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text); }

        [Fact]
        public void Join_shows_the_board_history_and_the_wheel_at_the_last_win()
        {
            using (Session s = Join())
            {
                string shown = s.Show();
                Assert.Contains("Txt_UserName: Welcome,demo", shown);
                Assert.Contains("TxtMin_IN: 5", shown);
                Assert.Equal(1000f, Balance());
                // There must be exactly ten history rows, Hist0 to Hist9, each with a Time child.
                Assert.Equal(10, System.Text.RegularExpressions.Regex.Matches(shown, "History/Hist[0-9]/Time: ").Count);
                string win = (string)SceneKit.Get(Sorat_Manager.Inst, "Win_Number");
                Assert.Matches("^[0-9]$", win);
                s.UntilShown("Txt_CenterSpin_Number: " + win);
                // Expected wheel angle for each winning digit, indexed by the digit itself.
                float[] angles = { 216f, 108f, 180f, 252f, 326f, 71f, 144f, 35f, 288f, 0f };
                Assert.Equal(angles[int.Parse(win)], ((GameObject)SceneKit.Get(Sorat_Manager.Inst, "Spinner_Circle")).transform.rotation.eulerAngles.z, 1);
            }
        }

        [Fact]
        public void Bets_follow_boxes_rows_right_clicks_clear_double_and_repeat()
        {
            using (Session s = Join(20))
            {
                UntilBetting(s);
                s.Do("click 3");
                s.Do("click 3");
                // Two clicks put 20 on box 3, and the right-click takes 10 back.
                s.Do("rclick 3");
                s.Do("click Row_High_Add");
                // Adding and then removing the High row cancels out.
                s.Do("click Row_High_Remove");
                s.Do("click Row_Low_Add");
                // 60 is box 3's 10 plus the Low row's 50. Since doubling below gives box 3 40, the
                // Low row put 10 on five boxes, box 3 among them.
                Assert.Equal("60", Sorat_Manager.Inst.TxtPlayChips.text);
                s.Do("click BTN_DOUBLE");
                Assert.Contains("3/BetBox/Txt_MyBet: 40", s.Show());
                // Doubling every bet stakes 120 in all, leaving 1000 - 120 = 880.
                Assert.Equal(880f, Balance());
                s.Do("click BTN_CLEAR");
                Assert.Equal(1000f, Balance());
                // A 600 chip is set directly on the manager.
                Sorat_Manager.Inst.Selected_Bet_Amount = 600;
                s.Do("click 1");
                s.Do("click BTN_DOUBLE");
                Assert.Contains("1/BetBox/Txt_MyBet: 600", s.Show());
                // Doubling would need another 600 with only 400 left, so box 1 stays at 600.
                Assert.Equal(400f, Balance());
                s.Until(() => !Sorat_Manager.Inst.CLICK_ACTION, "betting closed", 25);
                UntilBetting(s);
                // Bets never sent with BTN_BET are dropped when the round closes, and the next
                // round shows the full 1000 again.
                Assert.Equal(1000f, Balance());
                Sorat_Manager.Inst.Selected_Bet_Amount = 10;
                s.Do("click 8");
                s.Do("click BTN_BET");
                s.UntilShown("TxtAdminText: Bet successfully placed");
                // Print mode is on, so the sent bet prints a ticket for 10.
                Assert.Contains("total_bet_amount: 10", s.Printed());
                s.Do("click BTN_REPET");
                Assert.Contains("8/BetBox/Txt_MyBet: 10", s.Show());
            }
        }

        [Fact]
        public void Without_print_mode_the_bet_is_sent_at_ten_seconds_left()
        {
            using (Session s = Join(14, false))
            {
                // With print mode off, the last-10-seconds switch sends a placed bet without
                // BTN_BET.
                GS.Inst.Last_10Sec_Bet = true;
                UntilBetting(s);
                s.Do("click 4");
                s.UntilShown("TxtAdminText: Bet successfully placed", 20);
                Assert.Null(s.Printed());
                Assert.False(Sorat_Manager.Inst.CLICK_ACTION);
                UntilBetting(s);
                // In the next round, the shown balance must match the wallet total the client
                // holds.
                Assert.Equal((float)GS.Inst._userData.TotalChips, Balance());
            }
        }

        [Fact]
        public void A_round_spins_to_the_winner_and_auto_claim_credits_the_win()
        {
            using (Session s = Join())
            {
                s.Do("toggle Toggle_AC on");
                UntilBetting(s);
                // The Low and High rows together stake 100, so the wallet ends at 900 plus the
                // win.
                s.Do("click Row_Low_Add");
                s.Do("click Row_High_Add");
                s.Do("click BTN_BET");
                s.UntilShown("Bet successfully placed");
                s.Until(() => GameObject.Find("Congratulation").transform.localScale.x == 1, "the congratulation", 25);
                string win = (string)SceneKit.Get(Sorat_Manager.Inst, "Win_Number");
                // The winning box's WinAnim animator must be switched on.
                Assert.True(GameObject.Find(win + "WinAnim").GetComponent<Animator>().enabled);
                string won = s.Got("LUCKY_SORAT_WIN", "win_amount");
                Assert.Equal(won, Sorat_Manager.Inst.TxtWinChips.text);
                s.UntilShown("Txt_CenterSpin_Number: " + win);
                // After the number shows, the X value object grows to full size; the wait message
                // reports X_Value.
                s.Until(() => ((GameObject)SceneKit.Get(Sorat_Manager.Inst, "SpinX_Value_OBJ")).transform.localScale.x == 1, "the X value of reward " + Sorat_Manager.Inst.X_Value);
                // Auto claim credits the win: the 900 left after the 100 stake, plus win_amount.
                s.Until(() => GS.Inst._userData.TotalChips == 900 + double.Parse(won), "the win in the wallet");
                // The newest history slot, index 9, must show the winning digit's sprite.
                s.Until(() => Sorat_History.Inst.WIn_History_List[9].GetComponent<Image>().sprite.name == win, "the history strip");
            }
        }

        [Fact]
        public void Info_panel_claims_cancels_and_prints()
        {
            using (Session s = Join(20))
            {
                UntilBetting(s);
                s.Do("click 2");
                s.Do("click BTN_BET");
                s.UntilShown("Bet successfully placed");
                s.Do("click BTN_INFO");
                s.UntilShown("TxtTick_ID: ");
                // Claiming a ticket whose round has not finished is refused.
                s.Do("click BTN_CLAIM");
                s.UntilShown("MSG: TICKET CLAIM ERROR | No winning ticket to claim.");
                s.Do("click MSG_OK");
                s.Do("click BTN_CENCEL");
                s.UntilShown("Txt_Status: Canceled");
                // Cancelling refunds the 10 staked, so the balance returns to 1000.
                s.Until(() => Balance() == 1000f, "the refund");
                s.Do("click CLICK_GAME_REPORT");
                s.UntilShown("TxtName: demo");
                s.Do("click BTN_REPRINT");
                Assert.Contains("REPORT", s.Printed());
                s.Do("click CLICK_GAME_RESULT");
                s.Until(() => !s.Show().Contains("TxtName: demo"), "the result rows");
                s.RefreshAndViewResults("LUCKY_SORAT_GAME_HISTORY");
                s.Do("click CLOSE_INFO_SCREEN");
            }
        }

        [Fact]
        public void Scan_ticket_claim_pays_a_winning_ticket()
        {
            using (Session s = Join())
            {
                UntilBetting(s);
                s.Do("click Row_Low_Add");
                s.Do("click Row_High_Add");
                s.Do("click BTN_BET");
                s.UntilShown("Bet successfully placed");
                // The ticket number is the second word on the second line of the printed ticket.
                string ticket = s.Printed().Split('\n')[1].Split(' ')[1];
                // Both rows cover every box, so any winner makes the shown win nonzero.
                s.Until(() => Sorat_Manager.Inst.TxtWinChips.text != "0", "the win", 25);
                s.Do("type Input_Claim_Ticket " + ticket);
                s.Do("click BTN_CLAIM");
                s.Until(() => GameObject.Find("Congratulation").transform.localScale.x == 1, "the claimed amount");
                // Claiming by number adds the win to the 900 left after betting.
                s.Until(() => GS.Inst._userData.TotalChips > 900, "the claim in the wallet");
            }
        }

        [Fact]
        public void Close_wallet_push_and_game_block()
        {
            using (Session s = Join())
            {
                s.Admin("wallet demo 640");
                // An admin wallet push updates the table balance to 640.
                s.Until(() => Balance() == 640f, "the wallet push");
                // Closes the table, reopens it from Home, then blocks lucky_sorat, which must send
                // the player back to Home.
                s.CloseReopenAndBlock("BTN_CLOSE", "BtnSorat", "Sorat", "TxtGameID: GAME ID : ", "lucky_sorat");
            }
        }
    }
}
