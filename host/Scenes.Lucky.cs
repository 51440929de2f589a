// Scenes 3 (12LuckyCards) and 4 (16LuckyCards): the two Lucky card tables.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static CasinoHost.SceneKit;

namespace CasinoHost
{
    public static partial class Scenes
    {
        /// <summary>
        /// Suit letters used in card box names "&lt;suit&gt;-&lt;rank&gt;" and in row names
        /// "Row_&lt;suit&gt;". With four suits, each rank gives four boxes.
        /// </summary>
        static readonly string[] Suits = { "c", "f", "k", "l" };

        static void Lucky12() { Lucky(false); }
        static void Lucky16() { Lucky(true); }

        /// <summary>A typed list of components, as a scene's list field holds them.</summary>
        static IList ListOf(Type t)
        {
            // Builds List<T> for the runtime type, so the result can be assigned by reflection to
            // fields declared as a list of the concrete box type.
            return (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(t));
        }

        static void Lucky(bool sixteen)
        {
            Type manager = sixteen ? typeof(Lucky16_Manager) : typeof(Lucky12_Manager);
            Type box = sixteen ? typeof(AKQJ_Number_Henlder) : typeof(KQJ_Number_Henlder);
            Type spinner = sixteen ? typeof(LuckySpin16Card) : typeof(LuckySpin12Card);
            Type info = sixteen ? typeof(Lucky16_GameInfo_Manager) : typeof(Lucky12_GameInfo_Manager);
            // Four suits times three ranks gives 12 cards, or times four ranks gives 16.
            int[] ranks = sixteen ? new[] { 11, 12, 13, 14 } : new[] { 11, 12, 13 };

            GameObject root = Root(sixteen ? "16LuckyCards" : "12LuckyCards");
            Component m = Obj("Lucky_Manager", root.transform, manager).GetComponent(manager);
            Obj("SoundManager", root.transform, sixteen ? typeof(Lucky16_SoundManager) : typeof(Lucky12_SoundManager));
            Obj("EventSetup", root.transform, sixteen ? typeof(Lucky16_EventSetup) : typeof(Lucky12_EventSetup));

            // The two wheels: card names (digit) and suits (icon), with the slots SET_SPIN_AT_START implies.
            foreach (bool digit in new[] { true, false })
            {
                GameObject circle = Obj(digit ? "Spinner_Name_Circle" : "Spinner_Type_Circle", root.transform, spinner);
                Component s = circle.GetComponent(spinner);
                Set(s, "SPIN_TYPE", digit ? "digit" : "icon");
                Set(s, "Spin_Rect", (RectTransform)circle.transform);
                Set(s, "animationCurves", new List<AnimationCurve> { AnimationCurve.Linear(0, 0, 1, 1) });
                string[] slots = digit ? (sixteen ? new[] { "Q_Digit", "J_Digit", "A_Digit", "K_Digit" } : new[] { "Q_Digit", "J_Digit", "K_Digit" })
                                       : (sixteen ? new[] { "F_icon", "L_icon", "B_icon", "S_icon" } : new[] { "S_icon", "F_icon", "L_icon", "B_icon" });
                // The count matches the table: one wheel index per card.
                int count = sixteen ? 16 : 12;
                // The lists must exist before the next line reads them back with Get.
                foreach (string f in slots) Set(s, f, new List<int>());
                // Indices are dealt round-robin over the slots. For the 12-card name wheel: Q gets
                // 0,3,6,9, J gets 1,4,7,10 and K gets 2,5,8,11. For the 12-card suit wheel: S gets
                // 0,4,8, F gets 1,5,9, and so on.
                for (int i = 0; i < count; i++) ((List<int>)Get(s, slots[i % slots.Length])).Add(i);
                Set(m, digit ? "Spinner_CardName" : "Spinner_CardType", s);
                Set(m, digit ? "Spinner_Name_Circle" : "Spinner_Type_Circle", circle);
            }

            // Bet boxes: one per card "<suit>-<rank>", then a row per suit and a column per rank.
            GameObject board = Obj("Board", root.transform);
            IList boxes = ListOf(box);
            Dictionary<string, IList> groups = new Dictionary<string, IList>();
            for (int r = 0; r < ranks.Length; r++)
                for (int s = 0; s < Suits.Length; s++)
                {
                    // Card boxes are placed on a grid with rank along x and suit along y, 10 units
                    // apart.
                    Component b = BetBox(Suits[s] + "-" + ranks[r], board.transform, box, new Vector3(100 + r * 10, 100 + s * 10, 0));
                    boxes.Add(b);
                    // Each card joins its suit's row and its rank's column. A row holds one box
                    // per rank (3 or 4), and a column holds one box per suit (4).
                    foreach (string g in new[] { "Row_" + Suits[s], "Column_" + ranks[r] })
                    {
                        if (!groups.ContainsKey(g)) groups[g] = ListOf(box);
                        groups[g].Add(b);
                    }
                }
            // n lays the group boxes out in a line from x = 300, 10 units apart.
            int n = 0;
            foreach (KeyValuePair<string, IList> g in groups)
            {
                // There are 7 group boxes for 12 cards (4 rows, 3 columns) and 8 for 16, so
                // AllBox_LIST ends with 19 or 24 entries.
                Component b = BetBox(g.Key, board.transform, box, new Vector3(300 + n++ * 10, 100, 0));
                // These overwrite what BetBox set, BoxType (the box's own name) and an empty child
                // list, so they must come after it.
                Set(b, "BoxType", g.Key.StartsWith("Row") ? "Row" : "Column");
                Set(b, "All_Click_ChildBox", g.Value);
                boxes.Add(b);
            }
            Set(m, "AllBox_LIST", boxes);
            // Starts as an empty list of the same concrete box type.
            Set(m, "Last_BETBOX_LIST", ListOf(box));
            Set(m, "Play_leble_List", new List<GameObject> { Obj("Play_Leble", board.transform) });

            GameObject x = Obj("SpinX_Value_OBJ", root.transform);
            Add<Image>("XValue", x.transform);
            // XValue sits under a holder that starts at scale zero.
            x.transform.localScale = Vector3.zero;
            Set(m, "SpinX_Value_OBJ", x);
            GameObject anim = Obj("XANIM", root.transform);
            // Inactive, so Live and Find skip it and everything under it.
            anim.SetActive(false);
            Set(m, "XANIM", anim);
            Obj("WinValueBox", root.transform).transform.localScale = Vector3.zero;
            // Only the 12-card manager gets the sound image and the ON/OFF sprites.
            if (!sixteen)
            {
                Image sound = Add<Image>("SoundONOFF_IMG", root.transform);
                sound.sprite = new Sprite { name = "SoundON" };
                Set(m, "SoundONOFF_IMG", sound);
                Set(m, "Sprite_SoundON", sound.sprite);
                Set(m, "Sprite_SoundOFF", new Sprite { name = "SoundOFF" });
            }

            // Chips: the one named "5" is chosen at start.
            Type chip = sixteen ? typeof(Lucky16Card_Bet_Selection_Controller) : typeof(Lucky12Card_Bet_Selection_Controller);
            foreach (int v in new[] { 5, 10, 50, 100, 500, 1000 })
            {
                // Each chip object is named by its value, so a command such as "click 50" finds it
                // by name.
                GameObject c = Obj(v.ToString(), root.transform, typeof(Image), typeof(Button), chip);
                Set(c.GetComponent(chip), "MyValue", v);
            }

            // The history strip: ten slots, each card image, suit image, X holder (with its image) and time.
            Component hist = Obj("CardHistory", root.transform, sixteen ? typeof(Lucky16_CardHistoryManager) : typeof(Lucky12_CardHistoryManager))
                .GetComponent(sixteen ? typeof(Lucky16_CardHistoryManager) : typeof(Lucky12_CardHistoryManager));
            List<GameObject> slotsList = new List<GameObject>();
            // The 16-card slot stores its time text in TxtTime, and the 12-card slot in
            // Txt_Dr_Time.
            for (int i = 0; i < 10; i++) slotsList.Add(HistorySlot("Hist" + i, hist.transform, sixteen ? typeof(Lucky16_HistoryCards) : typeof(Lucky12_HistoryCards), sixteen ? "TxtTime" : "Txt_Dr_Time"));
            Set(hist, "CardWIn_History_List", slotsList);

            GameObject congrats = Obj("Congratulation", root.transform, sixteen ? typeof(Luky16_Congratulation) : typeof(Luky12_Congratulation));
            // Starts at scale zero.
            congrats.transform.localScale = Vector3.zero;

            Component panel = InfoPanel(root.transform, info, sixteen ? typeof(PFB_16INFO_HISTORY) : typeof(PFB_12INFO_HISTORY),
                sixteen ? typeof(PFB_16ReportList) : typeof(PFB_12ReportList), sixteen ? typeof(Lucky16_History_Result) : typeof(Lucky12_Result_History));

            // The button and toggle fields read below come after Wire(root); none of them is
            // assigned earlier in this method.
            Wire(root);
            // Buttons the scene wires to the manager and the info panel.
            MonoBehaviour mb = (MonoBehaviour)m;
            OnClick((Button)Get(m, "BTN_CLEAR"), mb, "CLICK_CLEAR");
            OnClick((Button)Get(m, "BTN_REPET"), mb, "CLICK_REPET");
            OnClick((Button)Get(m, "BTN_DOUBLE"), mb, "CLICK_DOUBLE");
            OnClick((Button)Get(m, "BTN_BET"), mb, "BET_SEND");
            OnClick((Button)Get(m, "BTN_INFO"), (MonoBehaviour)panel, "OPEN_INFO_SCREEN");
            // Close and ticket claim get new buttons whose listeners call the manager's public
            // methods by name.
            Btn("BTN_CLOSE", root.transform, () => Call(mb, "CLOSE_GAME"));
            Btn("BTN_TICKET_CLAIM", root.transform, () => Call(mb, "TICKET_CLAIM"));
            Toggle ac = (Toggle)Get(m, "Toggle_AC");
            // AC is looked up by name on every toggle change, with the new bool passed as its only
            // argument.
            ac.onValueChanged.AddListener(v => m.GetType().GetMethod("AC").Invoke(m, new object[] { v }));
        }

        static void Call(MonoBehaviour target, string method)
        {
            // GetMethod(name) finds only public methods, and the lookup happens each time a
            // listener fires, not when it is added.
            target.GetType().GetMethod(method).Invoke(target, null);
        }

        static void OnClick(Button b, MonoBehaviour target, string method)
        {
            // The lambda captures target and method name, so method resolution is deferred until
            // the click.
            b.onClick.AddListener(() => Call(target, method));
        }

        /// <summary>A bet box: a clickable collider with the box component and a hidden "BetBox" chip holding its Text.</summary>
        static Component BetBox(string name, Transform parent, Type box, Vector3 at)
        {
            GameObject g = Obj(name, parent, typeof(BoxCollider2D), box);
            g.transform.localPosition = at;
            GameObject chip = Obj("BetBox", g.transform);
            // The chip holder starts at scale zero.
            chip.transform.localScale = Vector3.zero;
            Text t = Txt("Txt_MyBet", chip.transform);
            Component b = g.GetComponent(box);
            Set(b, "BetBox", chip);
            Set(b, "Txt_MyBet", t);
            // Box types that declare BoxType start with their own name as the type; Lucky() later
            // overwrites this for row and column boxes.
            if (Has(b, "BoxType")) Set(b, "BoxType", name);
            // Each box gets its own empty typed list; group boxes replace it with their members.
            Set(b, "All_Click_ChildBox", ListOf(box));
            return b;
        }

        static bool Has(object target, string field)
        {
            // Walks up the base types with DeclaredOnly, so private fields declared on a base
            // class count too.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
                if (t.GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly) != null) return true;
            return false;
        }

        /// <summary>A history slot: child 0 card image, 1 suit image, 2 X holder with its image, 3 time text.</summary>
        static GameObject HistorySlot(string name, Transform parent, Type card, string timeField)
        {
            GameObject g = Obj(name, parent, typeof(Image), card);
            Add<Image>("Card", g.transform);
            Add<Image>("Icon", g.transform);
            GameObject xh = Obj("X", g.transform);
            Image xi = Add<Image>("XImage", xh.transform);
            Text time = Txt("Time", g.transform);
            // MyXImage receives the image inside the X holder, not the holder itself.
            Set(g.GetComponent(card), "MyXImage", xi);
            // The time Text is assigned only when a field name is given.
            if (timeField != null) Set(g.GetComponent(card), timeField, time);
            return g;
        }

        /// <summary>The info panel (history, report, result tabs) at scale 0, with its row prefabs and the objects it finds by name;
        /// its buttons hidden until the tab code shows them, but the reprint button, shown until the tab code hides it.</summary>
        static Component InfoPanel(Transform parent, Type info, Type histRow, Type reportRow, Type resultRow)
        {
            GameObject p = Obj("GameInfo", parent, info);
            p.transform.localScale = Vector3.zero;
            Component c = p.GetComponent(info);
            GameObject content = Obj("Game_InfoContent", p.transform);
            // Fields guarded by Has are optional, so this one builder serves panel types that lack
            // some of them.
            if (Has(c, "Scroll_Content")) Set(c, "Scroll_Content", (RectTransform)content.transform);
            foreach (string h in new[] { "DetailsHeader_History", "DetailsHeader_Report", "DetailsHeader_Result" }) Obj(h, p.transform);
            Obj("FullDetailsBox", p.transform).transform.localScale = Vector3.zero;
            if (Has(c, "Select_HISTORY_REPORT_IMG"))
            {
                Set(c, "Select_HISTORY_REPORT_IMG", new Sprite { name = "Select" });
                Set(c, "UN_Select_HISTORY_REPORT_IMG", new Sprite { name = "UnSelect" });
            }
            Set(c, "PFB_GAME_HIST", Prefab("PFB_GAME_HIST", histRow, true));
            Set(c, "PFB_GAME_REPORT", Prefab("PFB_GAME_REPORT", reportRow, false));
            if (resultRow != null) Set(c, "PFB_GAME_RESULT", Prefab("PFB_GAME_RESULT", resultRow, false));
            MonoBehaviour mb = (MonoBehaviour)c;
            // Each pair is a field name and the panel method its button calls.
            foreach (string[] b in new[] { new[] { "BTN_ALLCLAIM", "CLICK_ALL_CLAIM" }, new[] { "BTN_DETAILS", "OPEN_FULL_DETAILS" }, new[] { "BTN_CLAIM", "CLICL_SINGLE_CLAIM" },
                new[] { "BTN_CENCEL", "CLICK_CENCEL_BET" }, new[] { "BTN_REPRINT", "CLICL_REPRINT" } })
            {
                // Buttons whose field the panel type lacks are not created at all.
                if (!Has(c, b[0])) continue;
                Button btn = Btn(b[0], p.transform);
                OnClick(btn, mb, b[1]);
                if (b[0] != "BTN_REPRINT") btn.transform.localScale = Vector3.zero;
                // The field receives the button's GameObject, not the Button.
                Set(c, b[0], btn.gameObject);
            }
            return c;
        }

        /// <summary>A row prefab: an Image on its root, the row component with its fields, and a row Button.</summary>
        static GameObject Prefab(string name, Type row, bool clickable)
        {
            GameObject g = Root(name);
            g.AddComponent<Image>();
            Component r = g.AddComponent(row);
            Fill(r);
            // Only clickable rows (history rows here) get a Button wired to ON_ROW_Click on their
            // row component.
            if (clickable) g.AddComponent<Button>().onClick.AddPersistentListener(r, "ON_ROW_Click");
            Engine.MakePrefab(g);
            return g;
        }
    }
}
