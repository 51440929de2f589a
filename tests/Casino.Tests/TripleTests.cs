/*
 * Drives the Triple Chance game, whose handler is DoubleChanceHendler, through a live Session and
 * checks what it shows, charges and sends. Each test joins the game with Join, then waits with
 * UntilBetting before touching the board. The tests read the handler's singleton fields directly
 * and read the on-screen text through Session.Show. Timer and Balance parse that text, and
 * UntilBetting polls Timer alongside the handler's CLICK_ACTION flag. Server replies are checked
 * through Printed, Got and the messages the handler shows.
 */
using CasinoHost;
using UnityEngine;
using Xunit;

namespace Casino.Tests
{
    /// <summary>Triple Chance (scene 5 "DoubleChance"), through the host's scene and the server stand-in.</summary>
    public class TripleTests
    {
        /// <summary>
        /// Defaults to a 14-second round with ticket printing on; tests that need more room pass
        /// 20, and the one that checks nothing is printed passes false.
        /// </summary>
        static Session Join(int round = 14, bool print = true) { return Session.Game("BtnTripleChanse", "DoubleChance", "TxtGameID: Game Id", round, 4, print); }

        static void UntilBetting(Session s)
        {
            // Waits up to 30 seconds for a point where clicks are accepted and at least 11 seconds
            // remain, so a test's clicks land before the ten-second mark.
            s.Until(() => DoubleChanceHendler.Inst.CLICK_ACTION && Timer() >= 11, "betting", 30);
        }

        static int Timer()
        {
            // Reaches the counter text through two SceneKit lookups; a blank or non-numeric
            // counter leaves t at 0, which UntilBetting treats as not yet betting.
            int.TryParse(((UnityEngine.UI.Text)SceneKit.Get(SceneKit.Get(DoubleChanceHendler.Inst, "TimerHendler"), "TXT_Timer_Counter")).text, out int t);
            return t;
        }

        static float Balance()
        {
            // float.Parse throws on text that is not a number, so a malformed balance fails the
            // test at once.
            return float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text);
        }

        [Fact]
        public void Join_shows_the_board_last_results_and_wheels_at_the_last_win()
        {
            using (Session s = Join())
            {
                string shown = s.Show();
                Assert.Contains("Txt_UserName: ,demo", shown);
                Assert.Equal(1000f, Balance());
                Assert.Contains("Txt_DROW_TIME: ", shown);
                Assert.Contains("TripleHist5: ", shown);
                // The last result sits on the wheels as exactly three digits.
                Assert.Matches("^[0-9]{3}$", DoubleChanceHendler.Inst.TxtSpined_Value.text);
            }
        }

        [Fact]
        public void Bets_on_single_double_triple_arrow_top_and_random_pick()
        {
            using (Session s = Join(20, false))
            {
                UntilBetting(s);
                // The seven placements and one right click end with 130 in play, and the balance
                // drops by the same amount, from 1000 to 870.
                s.Do("click 7");
                s.Do("click 42");
                s.Do("click T12");
                s.Do("click 300");
                s.Do("click T05");
                s.Do("click Arrow_Single");
                s.Do("rclick 7");
                Assert.Equal("130", DoubleChanceHendler.Inst.TxtPlayChips.text);
                Assert.Equal(870f, Balance());
                // The two lists hold bets as text entries, and each check looks for one entry that
                // the clicks above should have produced.
                Assert.Contains("305-10", DoubleChanceHendler.Inst.Tripple300);
                Assert.Contains("012-10", DoubleChanceHendler.Inst.Tripple000);
                s.Do("hover 42");
                // Hovering a placed number shows its possible win in Txt_Win.
                Assert.Contains("Txt_Win: 900", s.Show());
                s.Do("click BTN_RANDOM");
                // The random pick leaves exactly five entries in Tripple300.
                Assert.Equal(5, DoubleChanceHendler.Inst.Tripple300.Count);
                s.Do("click BTN_CLEAR");
                // Clearing empties the play total and returns all 130 to the balance.
                Assert.Equal("0", DoubleChanceHendler.Inst.TxtPlayChips.text);
                Assert.Equal(1000f, Balance());
                // With a 600 chip, one placement fits within 1000, but doubling it would need
                // 1200, so the double button reports insufficient balance.
                DoubleChanceHendler.Inst.Selected_Bet_Amount = 600;
                s.Do("click 7");
                s.Do("click BTN_Double");
                Assert.Contains("MSG: ERROR | Insufficient balance please top up your wallet.!", s.Show());
            }
        }

        [Fact]
        public void Bet_button_places_the_bet_prints_it_and_repeat_brings_it_back()
        {
            using (Session s = Join(20))
            {
                UntilBetting(s);
                s.Do("click 5");
                s.Do("click 55");
                s.Do("click BTN_Bet");
                s.UntilShown("TxtAdminText: Bet successfully placed");
                // The two clicks at the default chip add up to the printed total of 20.
                Assert.Contains("total_bet_amount: 20", s.Printed());
                // Waiting for the counter to drop under 11 first makes the next UntilBetting match
                // a fresh round, not the one just played.
                s.Until(() => Timer() < 11, "the round to end", 20);
                UntilBetting(s);
                s.Do("click BTN_REBet");
                Assert.Equal("20", DoubleChanceHendler.Inst.TxtPlayChips.text);
            }
        }

        [Fact]
        public void Without_print_mode_the_bet_is_sent_at_ten_seconds_left()
        {
            using (Session s = Join(14, false))
            {
                // No bet button is pressed here; with this flag on, the chip on 9 goes to the
                // server when ten seconds remain. With printing off, nothing is printed.
                GS.Inst.Last_10Sec_Bet = true;
                UntilBetting(s);
                s.Do("click 9");
                s.UntilShown("TxtAdminText: Bet successfully placed", 20);
                Assert.Null(s.Printed());
            }
        }

        [Fact]
        public void A_round_spins_three_wheels_and_pays_a_bet_on_every_single()
        {
            using (Session s = Join())
            {
                UntilBetting(s);
                s.Do("click Arrow_Single");
                s.Do("click BTN_Bet");
                s.UntilShown("Bet successfully placed");
                s.UntilShown("TXT_WON_AMOUNT: ", 25);
                // The win shown must equal win_amount from the server's TRIPLE_WIN reply.
                Assert.Equal("WIN : " + s.Got("TRIPLE_WIN", "win_amount"), DoubleChanceHendler.Inst.TxtWinChips.text);
                // The stored last win is split on '-', and its third part must appear both on the
                // third wheel and in the single history.
                string[] win = PlayerPrefs.GetString("lastWiningTRP").Split('-');
                s.Until(() => DoubleChanceHendler.Inst.Blue_Win_List[2].transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text == win[2], "the third wheel");
                Assert.Contains("SingleHist5: " + win[2], s.Show());
            }
        }

        [Fact]
        public void Info_panel_lists_cancels_claims_and_prints()
        {
            using (Session s = Join(20))
            {
                UntilBetting(s);
                s.Do("click 1");
                s.Do("click BTN_Bet");
                s.UntilShown("Bet successfully placed");
                s.Do("click BTN_INFO_BTN");
                s.UntilShown("TxtTick_ID: ");
                // The reprinted ticket carries the 10 bet placed with one default chip.
                Assert.Contains("total_bet_amount: 10", s.ReprintTicket());
                s.Do("click BTN_CENCEL");
                s.UntilShown("Txt_Status: Canceled");
                // Cancelling the ticket refunds the 10, bringing the balance back to 1000.
                s.Until(() => Balance() == 1000f, "the refund");
                s.Do("click BTN_ALLCLAIM");
                s.UntilShown("MSG: TICKET CLAIM ERROR | No winning ticket to claim.");
                s.Do("click MSG_OK");
                s.Do("click CLICK_GAME_REPORT");
                s.UntilShown("TxtName: demo");
                s.Do("click BTN_REPRINT");
                Assert.Contains("play_amount: 0", s.Printed());
                s.Do("click CLICK_GAME_RESULT");
                // The result view is ready once the report's name row is gone and draw-time rows
                // appear.
                s.Until(() => !s.Show().Contains("TxtName: demo") && s.Show().Contains("Txt_Drow_TIme: "), "the result rows");
                s.RefreshAndViewResults("TRIPLE_GAME_HISTORY");
                s.Do("click CLICK_GAME_HISTORY");
                s.UntilShown("Txt_Status: Canceled");
                Assert.Contains("total_bet_amount: 10", s.ReprintTicket());
                s.Do("click CLOSE_INFO_SCREEN");
            }
        }

        [Fact]
        public void Ticket_claim_and_auto_claim_toggle_reach_the_server()
        {
            using (Session s = Join())
            {
                s.Do("type InputTicket_Text 12");
                s.Do("click BTN_TICKET_CLAIM");
                // A two-digit ticket number leaves the loader hidden after the claim click.
                Assert.False(PreeLoader.Inst.Loader.activeSelf);
                s.Do("type InputTicket_Text 100001");
                s.Do("click BTN_TICKET_CLAIM");
                // A longer ticket number reaches the server, which replies that there is nothing
                // to claim; the loader must still be hidden afterwards.
                s.UntilShown("MSG: TICKET CLAIM ERROR | No winning ticket to claim.");
                Assert.False(PreeLoader.Inst.Loader.activeSelf);
                s.Do("click MSG_OK");
                s.Do("toggle Toggle_AC on");
                UntilBetting(s);
                s.Do("click Arrow_Single");
                s.Do("click BTN_Bet");
                s.UntilShown("Bet successfully placed");
                // With auto claim on, the win is credited without a claim click, lifting the total
                // above 900.
                s.Until(() => GS.Inst._userData.TotalChips > 900, "the win credited", 30);
            }
        }

        [Fact]
        public void Close_wallet_push_and_game_block()
        {
            using (Session s = Join())
            {
                // The admin push sets the wallet to 640, and the shown balance must follow it
                // without any action in the game.
                s.Admin("wallet demo 640");
                s.Until(() => Balance() == 640f, "the wallet push");
                s.CloseReopenAndBlock("BtnLobby", "BtnTripleChanse", "DoubleChance", "TxtGameID: Game Id", "triple_chance");
            }
        }
    }
}
