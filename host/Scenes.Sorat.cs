// Scene 13 (Sorat): Lucky Sorat, ten cards "0".."9" on a wheel.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static CasinoHost.SceneKit;

namespace CasinoHost
{
    public static partial class Scenes
    {
        /// <summary>A box whose bet sits on a hidden "BetBox" child holding its Text (AKQJ_Number_Henlder's shape).</summary>
        static T ChipBox<T>(string name, Transform parent, Vector3 at) where T : Component
        {
            // Unlike BetBox, the box also gets an Image, and no BoxType or child list is set.
            GameObject g = Obj(name, parent, typeof(Image), typeof(BoxCollider2D), typeof(T));
            g.transform.localPosition = at;
            GameObject chip = Obj("BetBox", g.transform);
            chip.transform.localScale = Vector3.zero;
            Text t = Txt("Txt_MyBet", chip.transform);
            Set(g.GetComponent<T>(), "BetBox", chip);
            Set(g.GetComponent<T>(), "Txt_MyBet", t);
            return g.GetComponent<T>();
        }

        /// <summary>A strip of history slots: own Image (the card), child 0 the X image, child 1 the time text.</summary>
        static List<GameObject> HistCards(Transform parent, Type card, int count)
        {
            List<GameObject> slots = new List<GameObject>();
            for (int i = 0; i < count; i++)
            {
                GameObject g = Obj("Hist" + i, parent, typeof(Image), card);
                Image x = Add<Image>("X", g.transform);
                x.transform.localScale = Vector3.zero;
                Text time = Txt("Time", g.transform);
                Component c = g.GetComponent(card);
                // The slot's own Image is assigned to MyCard_Image, MyBG, or both, whichever the
                // card type declares.
                foreach (string f in new[] { "MyCard_Image", "MyBG" }) if (Has(c, f)) Set(c, f, g.GetComponent<Image>());
                // MyXImage starts at scale zero.
                if (Has(c, "MyXImage")) Set(c, "MyXImage", x);
                if (Has(c, "Txt_Hist_Time")) Set(c, "Txt_Hist_Time", time);
                slots.Add(g);
            }
            return slots;
        }

        static void Sorat()
        {
            GameObject root = Root("Sorat");
            Sorat_Manager m = Add<Sorat_Manager>("Sorat_Manager", root.transform);
            // Starts with a chip value of 10 selected.
            m.Selected_Bet_Amount = 10;
            Obj("SoundManager", root.transform, typeof(Sorat_SoundManager));
            Obj("EventSystem", root.transform, typeof(Sorat_EventSystem));
            Obj("ScenTicket", root.transform, typeof(Sorat_ScenTicket));
            GameObject winBox = Obj("WinValueBox", root.transform);
            winBox.transform.localScale = Vector3.zero;
            Set(m, "Txt_CenterSpin_Number", Txt("Txt_CenterSpin_Number", winBox.transform));
            m.TxtPlayChips = Txt("TxtPlayChips", root.transform, "0");

            GameObject board = Obj("Board", root.transform);
            List<Sorat_0_To_9_NumberHendler> boxes = new List<Sorat_0_To_9_NumberHendler>();
            // Ten boxes named "0" to "9" on one line at x = 2000 to 2090; the list index equals
            // the card number.
            for (int i = 0; i < 10; i++) boxes.Add(ChipBox<Sorat_0_To_9_NumberHendler>(i.ToString(), board.transform, new Vector3(2000 + i * 10, 0, 0)));
            Set(m, "AllBox_LIST", boxes);
            Set(m, "Last_BETBOX_LIST", new List<Sorat_0_To_9_NumberHendler>());
            foreach (string[] row in new[] { new[] { "Row_Low", "0" }, new[] { "Row_High", "5" } })
            {
                Sorat_Row_Click r = Add<Sorat_Row_Click>(row[0], board.transform);
                // GetRange(0, 5) gives Row_Low boxes 0 to 4, and GetRange(5, 5) gives Row_High
                // boxes 5 to 9. Each is a new list holding the same box references.
                r.RowORColum_List = boxes.GetRange(int.Parse(row[1]), 5);
                // Each row gets an Add and a Remove button wired to its left-click and right-click
                // methods.
                Btn(row[0] + "_Add", r.transform, r.ON_LEFT_Box_Click);
                Btn(row[0] + "_Remove", r.transform, r.ON_Right_Box_Click);
            }

            Sorat_Spinner spinner = Add<Sorat_Spinner>("Spinner", root.transform);
            spinner.Sorat_List = new List<GameObject>();
            for (int i = 0; i < 10; i++)
            {
                // Named "0WinAnim" to "9WinAnim", so the Sorat_List index matches the card number.
                // Each starts with its Animator disabled and at scale zero.
                GameObject anim = Obj(i + "WinAnim", spinner.transform, typeof(Animator));
                anim.GetComponent<Animator>().enabled = false;
                anim.transform.localScale = Vector3.zero;
                spinner.Sorat_List.Add(anim);
            }
            Set(m, "Spinner", spinner);
            GameObject x = Obj("SpinX_Value_OBJ", root.transform);
            Add<Image>("XValue", x.transform);
            x.transform.localScale = Vector3.zero;
            Set(m, "SpinX_Value_OBJ", x);

            Sorat_History hist = Add<Sorat_History>("History", root.transform);
            // Ten history slots.
            hist.WIn_History_List = HistCards(hist.transform, typeof(Sorat_HistCard), 10);
            Add<Sorat_Congratulation>("Congratulation", root.transform).transform.localScale = Vector3.zero;
            Component panel = InfoPanel(root.transform, typeof(Sorat_GameInfo), typeof(Sorat_PFB_Hist), typeof(Sorat_PFB_Report), typeof(Sorat_History_Result));

            // The manager's button and toggle fields read below come after Wire(root); none of
            // them is assigned earlier in this method.
            Wire(root);
            OnClick(m.BTN_BET, m, "BET_SEND");
            OnClick(m.BTN_DOUBLE, m, "CLICK_DOUBLE");
            OnClick(m.BTN_CLEAR, m, "CLICK_CLEAR");
            OnClick(m.BTN_REPET, m, "CLICK_REPET");
            OnClick(m.BTN_TAKE, m, "TAKE");
            OnClick(m.BTN_INFO, (MonoBehaviour)panel, "OPEN_INFO_SCREEN");
            // Claim and close get new buttons bound to the manager's methods as delegates, not
            // looked up by name.
            Btn("BTN_CLAIM", root.transform, m.BTN_CLAIM);
            Btn("BTN_CLOSE", root.transform, m.CLOSE_GAME);
            ((Toggle)Get(m, "Toggle_AC")).onValueChanged.AddListener(m.AC);
        }
    }
}
