// The wheel games: scene 8 (SpinToWin), 10 (FunTarget) and the roulettes 6 (Roulate_00), 7 (Roulate_0), 9 (Roulate_Mini),
// 12 (European_Roullate). One table shape: number boxes, a wheel of "<n>WinAnim" slots, history strip, info panel.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static CasinoHost.SceneKit;

namespace CasinoHost
{
    public static partial class Scenes
    {
        /// <summary>
        /// Returns the numbers 0 through n inclusive as strings, n + 1 of them: UpTo(9) gives "0"
        /// to "9", and UpTo(36) gives 37 entries.
        /// </summary>
        static string[] UpTo(int n) { return Enumerable.Range(0, n + 1).Select(i => i.ToString()).ToArray(); }

        /// <summary>The table every wheel game shares; returns its root and manager, wired once the game adds its own parts.</summary>
        static T WheelTable<T>(string scene, string[] numbers, Type info, Type histRow, Type reportRow, Type resultRow, out GameObject root) where T : Wheel_Manager
        {
            // root is an out parameter, so each game can hang its own parts on it before calling
            // WireTable.
            root = Root(scene);
            T m = Add<T>("Manager", root.transform);
            m.Selected_Bet_Amount = 10;
            m.TxtPlayChips = Txt("TxtPlayChips", root.transform, "0");
            m.TxtTotalBalance = Txt("TxtTotalBalance", root.transform, "0");
            GameObject board = Obj("Board", root.transform);
            m.AllBox_LIST = new List<Wheel_Number_Hendler>();
            // Box i sits at x = 4000 + i * 10 and keeps index i in AllBox_LIST, so with UpTo(36)
            // box "36" lands at x = 4360.
            for (int i = 0; i < numbers.Length; i++) m.AllBox_LIST.Add(ChipBox<Wheel_Number_Hendler>(numbers[i], board.transform, new Vector3(4000 + i * 10, 0, 0)));
            m.Spinner = Add<Sorat_Spinner>("Spinner", root.transform);
            m.Spinner.Sorat_List = new List<GameObject>();
            foreach (string n in numbers)
            {
                // Each win slot takes its box's name with "WinAnim" appended.
                // Sorat_0_To_9_NumberHendler.Reset_WinAnim finds the slot by that name, so box
                // names and slot names must match.
                GameObject anim = Obj(n + "WinAnim", m.Spinner.transform, typeof(Animator));
                // A disabled animator and zero scale are the hidden state that Reset_WinAnim
                // restores. The object stays active so that GameObject.Find can still reach it.
                anim.GetComponent<Animator>().enabled = false;
                anim.transform.localScale = Vector3.zero;
                m.Spinner.Sorat_List.Add(anim);
            }
            m.Win_Popup = Obj("Win_Popup", root.transform);
            m.Win_Popup.transform.localScale = Vector3.zero;
            m.TXT_WON_AMOUNT = Txt("TXT_WON_AMOUNT", m.Win_Popup.transform);
            // Info_Screen holds the panel's GameObject, and WireTable's info button looks up a
            // MonoBehaviour on it at click time.
            m.Info_Screen = InfoPanel(root.transform, info, histRow, reportRow, resultRow).gameObject;
            // The table is returned unwired: the caller adds its scene-specific objects and then
            // calls WireTable.
            return m;
        }

        /// <summary>Activates the table and wires the buttons a scene would.</summary>
        static void WireTable(GameObject root, Wheel_Manager m)
        {
            // The BTN_ fields and Toggle_AC are not assigned in WheelTable, so they are used only
            // after Wire(root).
            Wire(root);
            OnClick(m.BTN_BET, m, "BET_SEND");
            OnClick(m.BTN_DOUBLE, m, "CLICK_DOUBLE");
            OnClick(m.BTN_CLEAR, m, "CLICK_CLEAR");
            OnClick(m.BTN_REPET, m, "CLICK_REPET");
            Btn("BTN_INFO", root.transform, () => Call(m.Info_Screen.GetComponent<MonoBehaviour>(), "OPEN_INFO_SCREEN"));
            Btn("BTN_TICKET_CLAIM", root.transform, m.TICKET_CLAIM);
            Btn("BTN_CLOSE", root.transform, m.CLOSE_GAME);
            m.Toggle_AC.onValueChanged.AddListener(m.AC);
        }

        static void SpinToWin()
        {
            // Spin to Win uses ten numbers, "0" to "9", and Fun Target below uses the same.
            Spintowin_Manager m = WheelTable<Spintowin_Manager>("SpinToWin", UpTo(9), typeof(Spintowin_GameInfo), typeof(Spintowin_PFB_Hist),
                typeof(Spintowin_PFB_Report), typeof(Spintowin_History_Result), out GameObject root);
            Obj("SoundManager", root.transform, typeof(Spintowin_SoundManager));
            Obj("EventSystem", root.transform, typeof(Spintowin_EventSystem));
            Add<Spintowin_Congratulation>("Congratulation", root.transform).transform.localScale = Vector3.zero;
            GameObject chips = Obj("Chips", root.transform);
            // Each chip is named by its value, for example "50", and gets that value as MyValue.
            foreach (int v in new[] { 5, 10, 50, 100, 500 }) Set(Obj(v.ToString(), chips.transform, typeof(Image), typeof(Button), typeof(Spintowin_Betselection)).GetComponent<Spintowin_Betselection>(), "MyValue", v);
            Spintowin_History hist = Add<Spintowin_History>("History", root.transform);
            hist.WIn_History_List = NumberHistCards<Spintowin_histCard>(hist.transform);
            WireTable(root, m);
        }

        /// <summary>Ten history slots of Fun_HistCard's shape: child 0 the number text, child 1 the X image (Spin to Win adds a time text).</summary>
        static List<GameObject> NumberHistCards<T>(Transform parent) where T : Fun_HistCard
        {
            List<GameObject> slots = new List<GameObject>();
            for (int i = 0; i < 10; i++)
            {
                GameObject slot = Obj("Hist" + i, parent, typeof(Image), typeof(T));
                T card = slot.GetComponent<T>();
                card.TxtCard_No = Txt("Number", slot.transform);
                // X must be added second, after Number, because MyXImage is read back below with
                // GetChild(1); the Spin to Win time text comes third.
                Add<Image>("X", slot.transform).transform.localScale = Vector3.zero;
                if (card is Spintowin_histCard spin) spin.TxtTime = Txt("Time", slot.transform);
                card.MyBG = slot.GetComponent<Image>();
                Set(card, "MyXImage", slot.transform.GetChild(1).GetComponent<Image>());
                slots.Add(slot);
            }
            return slots;
        }

        static void FunTarget()
        {
            Fun_Manager m = WheelTable<Fun_Manager>("FunTarget", UpTo(9), typeof(Fun_GameInfo), typeof(Fun_PFB_History),
                typeof(Fun_PFB_Report), typeof(Fun_History_Result), out GameObject root);
            Obj("SoundManager", root.transform, typeof(Lucky12_SoundManager));
            Obj("EventSystem", root.transform, typeof(Fun_EventSystem));
            Add<Luky12_Congratulation>("Congratulation", root.transform).transform.localScale = Vector3.zero;
            Fun_History hist = Add<Fun_History>("History", root.transform);
            hist.WIn_History_List = NumberHistCards<Fun_HistCard>(hist.transform);
            WireTable(root, m);
            // Only Fun Target gets a cancel-bet button, and it is added after the shared wiring.
            Btn("BTN_CENCEL_BET", root.transform, m.CLICK_CENCEL_BET);
        }

        /// <summary>A roulette: the shared table, its history strip and, where the game has one, its result wheel.</summary>
        static void Roulette<T>(string scene, string[] numbers, Type info, Type history, Type resultSpinner) where T : Wheel_Manager
        {
            // Every roulette shares the Wheel_PFB_Hist, Sorat_PFB_Report and Sorat_History_Result
            // row types; only the info, history and result-wheel types differ per game.
            T m = WheelTable<T>(scene, numbers, info, typeof(Wheel_PFB_Hist), typeof(Sorat_PFB_Report), typeof(Sorat_History_Result), out GameObject root);
            // history arrives as a Type, so the component is fetched with GetComponent(history)
            // and then cast. A type that does not derive from Wheel_History makes the cast throw
            // InvalidCastException.
            Wheel_History hist = (Wheel_History)Obj("History", root.transform, history).GetComponent(history);
            hist.WIn_History_List = HistCards(hist.transform, typeof(Sorat_HistCard), 10);
            // A null resultSpinner, as Roulette0 and RouletteEU pass, leaves the table without a
            // ResultWheel object.
            if (resultSpinner != null) Obj("ResultWheel", root.transform, resultSpinner);
            WireTable(root, m);
        }

        /// <summary>
        /// "00" is put in front of 0 to 36, giving 38 boxes in which index 0 is "00" and index 1 is
        /// "0".
        /// </summary>
        static void Roulette00() { Roulette<Roullate00_Manager>("Roulate_00", new[] { "00" }.Concat(UpTo(36)).ToArray(), typeof(Roullate00_GameInfo_Manager), typeof(Roullate00_NumberHistory_Manager), typeof(Roullate00_Result_Spinner)); }
        static void Roulette0() { Roulette<Roullate_0_Manager>("Roulate_0", UpTo(36), typeof(Roullate_0_GameInfo_Manager), typeof(Roullate_0_10Card_History), null); }
        /// <summary>
        /// The mini roulette has 13 boxes, "0" to "12".
        /// </summary>
        static void RouletteMini() { Roulette<Roullate_Mini_Manager>("Roulate_Mini", UpTo(12), typeof(Roullate_Mini_GameInfo_Manager), typeof(Roullate_Mini_10CardHiistory), typeof(Roullate_Mini_ResultSpinner)); }
        static void RouletteEU() { Roulette<EU_Manager>("European_Roullate", UpTo(36), typeof(EU_GameInfo), typeof(EU_10Card_History), null); }
    }
}
