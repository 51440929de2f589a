using System.Diagnostics;
using System.Linq;
using CasinoHost;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Casino.Tests
{
    /// <summary>The two Lucky card tables (12: scene 3, 16: scene 4), through the host's scenes and the server stand-in.</summary>
    public class LuckyTests
    {
        static string Button(int cards) { return cards == 12 ? "BtnLuckyCard_12" : "BtnLuckyCard_16"; }
        /// <summary>
        /// The cast to MonoBehaviour gives the conditional a single type, since the two manager
        /// singletons have different classes.
        /// </summary>
        static MonoBehaviour Manager(int cards) { return cards == 12 ? (MonoBehaviour)Lucky12_Manager.Inst : Lucky16_Manager.Inst; }
        /// <summary>
        /// Looks up a field by name on the table's manager, casts it to a UI Text and returns what
        /// it displays, e.g. Text(16, "TxtPlayChips").
        /// </summary>
        static string Text(int cards, string field) { return ((Text)SceneKit.Get(Manager(cards), field)).text; }

        /// <summary>
        /// Prefix of the server's envelope names: with WIN appended it becomes LUCKY_CARD_12_WIN
        /// for 12 cards but LUCKY_CARD_WIN for 16.
        /// </summary>
        static string Requests(int cards) { return cards == 12 ? "LUCKY_CARD_12_" : "LUCKY_CARD_"; }

        /// <summary>
        /// The round length defaults to 14 s with a 1 s spin, and tests that take many steps in one
        /// betting window pass 20. Txt_DROW_TIME appearing marks the table as ready.
        /// </summary>
        static Session Join(int cards, int round = 14) { return Session.Game(Button(cards), cards == 12 ? "12LuckyCards" : "16LuckyCards", "Txt_DROW_TIME", round, 1); }

        /// <summary>Waits for a betting timer with more than 10 s left.</summary>
        static void UntilBetting(Session s, int cards)
        {
            // Only the manager's CLICK_ACTION flag is polled, read by name, for up to 30 s; the
            // remaining time on the timer is not checked here.
            s.Until(() => (bool)SceneKit.Get(Manager(cards), "CLICK_ACTION"), "betting", 30);
        }

        [Theory, InlineData(12), InlineData(16)]
        public void Join_shows_the_board_history_and_wheels_at_the_last_win(int cards)
        {
            using (Session s = Join(cards))
            {
                string shown = s.Show();
                Assert.Contains("Txt_UserName: Welcome,demo", shown);
                Assert.Contains("TxtGameID: GAME ID : ", shown);
                Assert.Contains("TxtTotalBalance: 1000", shown);
                Assert.Contains("TxtMin_IN: IN :5", shown);
                Assert.Contains("TxtMax_OUT: OUT :50000", shown);
                // Counts the lines that name a CardHistory Hist entry with a Time child; the strip
                // must hold exactly ten.
                Assert.Equal(10, shown.Split('\n').Count(l => l.StartsWith("CardHistory/Hist") && l.Contains("/Time: ")));
                string win = (string)SceneKit.Get(Manager(cards), "WinCardName");
                float z = GameObject.Find("Spinner_Name_Circle").transform.rotation.eulerAngles.z;
                // Expected wheel angle for the last win card, with any card not listed expecting
                // 0. Assert.Equal with precision 1 compares the two values to one decimal place.
                float expected = cards == 12 ? (win == "K" ? 330f : win == "J" ? 30f : 0f) : (win == "A" ? 45f : win == "K" ? 67.5f : win == "J" ? 22.5f : 0f);
                Assert.Equal(expected, z, 1);
            }
        }

        [Theory, InlineData(12), InlineData(16)]
        public void Bets_follow_chips_cards_rows_columns_clear_double_and_repeat(int cards)
        {
            using (Session s = Join(cards, 20))
            {
                UntilBetting(s, cards);
                s.Do("click 50");
                s.Do("click c-11");
                s.Do("click Row_f");
                // c-11 holds one 50 chip, and Row_f puts 50 on each card of that suit: three cards
                // on the 12-card table and four on the 16-card one. That gives (3+1)*50 = 200 or
                // (4+1)*50 = 250.
                Assert.Equal(((cards == 12 ? 3 : 4) + 1) * 50 + "", Text(cards, "TxtPlayChips"));
                s.Do("click Column_12");
                // f-12 already holds 50 from Row_f plus 50 from Column_12, so one right-click
                // leaves 50. c-12 holds only the column's 50, so its right-click removes the box
                // entirely.
                s.Do("rclick f-12");
                s.Do("rclick c-12");
                Assert.Contains("f-12/BetBox/Txt_MyBet: 50", s.Show());
                Assert.DoesNotContain("c-12/BetBox", s.Show());
                s.Do("click BTN_DOUBLE");
                // Doubling multiplies every placed bet, so c-11 goes from 50 to 100.
                Assert.Contains("c-11/BetBox/Txt_MyBet: 100", s.Show());
                s.Do("click BTN_CLEAR");
                Assert.DoesNotContain("Txt_MyBet", s.Show());
                // Clearing unplaced bets hands their chips back, which restores the 1000 balance.
                Assert.Equal("1000", Text(cards, "TxtTotalBalance"));
                s.Do("click 1000");
                s.Do("click c-11");
                // A 1000 chip on c-11 uses the whole wallet, so doubling would need another 1000
                // and is refused with the balance message.
                s.Do("click BTN_DOUBLE");
                Assert.Contains("MSG: ERROR | Insufficient balance please top up your wallet.!", s.Show());
                s.Do("click MSG_OK");
                s.Do("click BTN_CLEAR");
                s.Do("click 10");
                s.Do("click l-13");
                s.Do("click BTN_BET");
                s.UntilShown("TxtAdminText: Bet successfully placed");
                s.Do("click c-12");
                // After BTN_BET the play total counts only the chips added since, so the new 10 on
                // c-12 shows as 10, not 20.
                Assert.Equal("10", Text(cards, "TxtPlayChips"));
                s.Do("click BTN_CLEAR");
                // Repeat restores the last sent bet, 10 on l-13, not the c-12 chip that was just
                // cleared.
                s.Do("click BTN_REPET");
                Assert.Contains("l-13/BetBox/Txt_MyBet: 10", s.Show());
            }
        }

        [Theory, InlineData(12), InlineData(16)]
        public void Bet_button_places_the_bet_and_prints_the_ticket(int cards)
        {
            using (Session s = Join(cards))
            {
                UntilBetting(s, cards);
                s.Do("click 100");
                s.Do("click k-13");
                s.Do("click BTN_BET");
                s.UntilShown("TxtAdminText: Bet successfully placed");
                // Session.Game turns print mode on by default, so the bet writes a ticket file
                // whose total is the 100 staked.
                Assert.Contains("total_bet_amount: 100", s.Printed());
                // The balance drops to 900 only once the server answers, hence the wait.
                s.UntilShown("TxtTotalBalance: 900");
            }
        }

        [Theory, InlineData(12), InlineData(16)]
        public void Without_print_mode_the_bet_is_sent_at_ten_seconds_left(int cards)
        {
            using (Session s = Join(cards))
            {
                // With print mode turned off after joining and the last-10-seconds switch enabled,
                // a placed chip goes to the server without pressing BTN_BET.
                GS.Inst.Print_V = false;
                GS.Inst.Last_10Sec_Bet = true;
                UntilBetting(s, cards);
                s.Do("click 10");
                s.Do("click c-11");
                // The wait allows up to 20 s because the bet only leaves once the timer reaches
                // ten seconds left.
                s.UntilShown("TxtAdminText: Bet successfully placed", 20);
                // A bet sent this way prints no ticket.
                Assert.Null(s.Printed());
                // Betting is closed once the automatic send has gone out.
                Assert.False((bool)SceneKit.Get(Manager(cards), "CLICK_ACTION"));
            }
        }

        [Theory, InlineData(12), InlineData(16)]
        public void A_round_spins_to_the_win_card_and_pays_a_bet_on_every_card(int cards)
        {
            using (Session s = Join(cards))
            {
                UntilBetting(s, cards);
                s.Do("click 10");
                // A 10 chip on each suit row covers every card, so whichever card wins pays
                // something.
                foreach (string suit in new[] { "c", "f", "k", "l" }) s.Do("click Row_" + suit);
                s.Do("click BTN_BET");
                s.UntilShown("Bet successfully placed");
                // XANIM exists only while the wheels turn; up to 20 s is allowed for the betting
                // window to run out.
                s.Until(() => GameObject.Find("XANIM") != null, "the spin", 20);
                Stopwatch spin = Stopwatch.StartNew();
                s.Until(() => GameObject.Find("XANIM") == null, "the wheels stopping");
                Assert.True(spin.Elapsed.TotalSeconds < 1.3, "the wheels stop with the 1 s spin countdown: " + spin.Elapsed);
                s.Until(() => GameObject.Find("Congratulation").transform.localScale.x == 1, "the congratulation", 20);
                // Both tables show their win through the Luky12_Congratulation singleton.
                string won = ((Text)SceneKit.Get(Luky12_Congratulation.Inst, "TXT_WON_AMOUNT")).text;
                // The shown amount must match win_amount in the last WIN envelope the server sent
                // for this table.
                Assert.Equal(s.Got(Requests(cards) + "WIN", "win_amount"), won);
                Assert.Contains("TxtWinChips: WIN : ₹" + won, s.Show());
                // The next round's timer hides the congratulation again.
                s.Until(() => GameObject.Find("Congratulation").transform.localScale.x == 0, "the next timer closing it", 20);
                UntilBetting(s, cards);
                s.Do("click c-11");
                // UPDATED_WALLET envelopes are counted before betting, so the wait below needs a
                // new one rather than one left over from the previous round.
                int wallets = s.Count("UPDATED_WALLET");
                s.Do("click BTN_BET");
                s.Until(() => s.Count("UPDATED_WALLET") > wallets, "the next bet's wallet");
                // Placing a new bet resets the shown win to 0.
                Assert.Contains("TxtWinChips: WIN : ₹0", s.Show());
            }
        }

        [Theory, InlineData(12), InlineData(16)]
        public void Info_panel_lists_claims_cancels_and_prints(int cards)
        {
            // 20 s rounds leave time to bet, cancel and claim within one betting window.
            using (Session s = Join(cards, 20))
            {
                UntilBetting(s, cards);
                s.Do("click 10");
                s.Do("click c-11");
                s.Do("click BTN_BET");
                s.UntilShown("Bet successfully placed");
                s.Do("click BTN_INFO");
                s.UntilShown("TxtTick_ID: ");
                Assert.Contains("Txt_Played: 10", s.Show());
                // ReprintTicket selects the ticket row and returns the reprint's text, which must
                // carry the 10 staked.
                Assert.Contains("total_bet_amount: 10", s.ReprintTicket());
                s.Do("click BTN_CENCEL");
                // Cancelling the ticket refunds it, so the balance goes back to 1000.
                s.UntilShown("Txt_Status: Canceled");
                s.UntilShown("TxtTotalBalance: 1000");
                s.Do("click BTN_CLAIM");
                // Claiming the canceled ticket finds nothing to pay.
                s.UntilShown("MSG: TICKET CLAIM ERROR | No winning ticket to claim.");
                s.Do("click MSG_OK");
                s.Do("click CLICK_GAME_REPORT");
                // The report tab lists its rows under the user's name.
                s.UntilShown("TxtName: demo");
                s.Do("click BTN_REPRINT");
                Assert.Contains("REPORT", s.Printed());
                s.Do("click CLICK_GAME_RESULT");
                s.Until(() => !s.Show().Contains("TxtName: demo"), "the result rows");
                // Refresh and View each send the game history request, whose name here carries the
                // card count for both tables.
                s.RefreshAndViewResults("LUCKY_CARD_" + cards + "_GAME_HISTORY");
                s.Do("click CLICK_GAME_HISTORY");
                s.UntilShown("Txt_Status: Canceled");
                Assert.Contains("total_bet_amount: 10", s.ReprintTicket());
                s.PickLastMonth();
                s.Do("click CLICL_VIEW");
                // Last month has no rows, because the only ticket was placed this month.
                s.Until(() => !s.Show().Contains("Txt_Status"), "last month's history, without this ticket");
                s.Do("click CLOSE_INFO_SCREEN");
                // Closing the panel scales GameInfo down to zero rather than removing it.
                s.Until(() => GameObject.Find("GameInfo").transform.localScale.x == 0, "the panel closed");
            }
        }

        [Theory, InlineData(12), InlineData(16)]
        public void Ticket_claim_ignores_short_entries(int cards)
        {
            using (Session s = Join(cards))
            {
                s.Do("type InputTicket_Text 123");
                s.Do("click BTN_TICKET_CLAIM");
                // The three-digit entry sends nothing, so the loader never shows.
                Assert.False(PreeLoader.Inst.Loader.activeSelf);
                s.Do("type InputTicket_Text 999999");
                s.Do("click BTN_TICKET_CLAIM");
                // The longer number does go to the server, which has no winning ticket with that
                // number.
                s.UntilShown("MSG: TICKET CLAIM ERROR | No winning ticket to claim.");
            }
        }

        [Theory, InlineData(12), InlineData(16)]
        public void Auto_claim_credits_a_win_to_the_wallet(int cards)
        {
            using (Session s = Join(cards))
            {
                s.Do("toggle Toggle_AC on");
                UntilBetting(s, cards);
                s.Do("click 10");
                foreach (string suit in new[] { "c", "f", "k", "l" }) s.Do("click Row_" + suit);
                s.Do("click BTN_BET");
                s.UntilShown("Bet successfully placed");
                s.Until(() => GameObject.Find("Congratulation").transform.localScale.x == 1, "the win", 25);
                // The rows put 10 on every card: 12 * 10 = 120 or 16 * 10 = 160 staked, leaving
                // 880 or 840. Only a credited win lifts the wallet above that.
                s.Until(() => GS.Inst._userData.TotalChips > 1000 - 10 * cards, "the win in the wallet");
            }
        }

        [Theory, InlineData(12), InlineData(16)]
        public void Close_wallet_push_and_game_block(int cards)
        {
            using (Session s = Join(cards))
            {
                // An admin wallet push sets the balance to 640 while the table is open.
                s.Admin("wallet demo 640");
                s.UntilShown("TxtTotalBalance: 640");
                // The last argument is the server's key for blocking this game.
                s.CloseReopenAndBlock("BTN_CLOSE", Button(cards), cards == 12 ? "12LuckyCards" : "16LuckyCards", "Txt_DROW_TIME",
                    cards == 12 ? "lucky_cards_12" : "lucky_cards_16");
            }
        }
    }
}
