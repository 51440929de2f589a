// Builds each scene's objects in code (the project has no scene files): the components a scene holds,
// the objects its code finds by name, and the fields an editor would wire.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static CasinoHost.SceneKit;

namespace CasinoHost
{
    public static partial class Scenes
    {
        public static void RegisterAll()
        {
            // Each index from 0 to 13 is bound to exactly one builder.
            SceneManager.Register(0, Splash);
            SceneManager.Register(1, Login);
            SceneManager.Register(2, Home);
            SceneManager.Register(3, Lucky12);
            SceneManager.Register(4, Lucky16);
            SceneManager.Register(5, Triple);
            SceneManager.Register(6, Roulette00);
            SceneManager.Register(7, Roulette0);
            SceneManager.Register(8, SpinToWin);
            SceneManager.Register(9, RouletteMini);
            SceneManager.Register(10, FunTarget);
            SceneManager.Register(11, UnderBahar);
            SceneManager.Register(12, RouletteEU);
            SceneManager.Register(13, Sorat);
        }

        /// <summary>Scene 0: the app-wide objects on one root that survives scene loads.</summary>
        static void Splash()
        {
            GameObject app = Root("App");
            // All app-wide components share the App object. GS's Awake calls DontDestroyOnLoad on
            // it, which carries App and every child below across scene loads.
            foreach (Type t in new[] { typeof(GS), typeof(Casino_Config), typeof(SocketHandler), typeof(SocketEventManager), typeof(SocketEventReceiver),
                typeof(PreeLoader), typeof(CommenMSG), typeof(TopUpBalance_Pop), typeof(PrintingManager), typeof(LoginProcess), typeof(Splace), typeof(NetworkCheck) })
                app.AddComponent(t);

            PreeLoader loader = app.GetComponent<PreeLoader>();
            // The loader starts inactive; PreeLoader.Show turns it on and Stop_Loader turns it
            // off.
            loader.Loader = Obj("Loader", app.transform);
            loader.Loader.SetActive(false);

            CommenMSG msg = app.GetComponent<CommenMSG>();
            msg.MSG_Panel = Obj("MSG_Panel", app.transform);
            msg.TxtTitle = Txt("TxtTitle", msg.MSG_Panel.transform);
            msg.TxtMessage = Txt("TxtMessage", msg.MSG_Panel.transform);
            // OK calls CommenMSG.BTN_OK, which only deactivates MSG_Panel. The panel stays
            // inactive until CommenMSG.MSG fills and shows it.
            Btn("MSG_OK", msg.MSG_Panel.transform, msg.BTN_OK);
            msg.MSG_Panel.SetActive(false);

            TopUpBalance_Pop topUp = app.GetComponent<TopUpBalance_Pop>();
            topUp.TopUp_Panel = Obj("TopUp_Panel", app.transform);
            topUp.TxtMessage = Txt("TxtTopUpMessage", topUp.TopUp_Panel.transform);
            topUp.TxtAmount = Txt("TxtTopUpAmount", topUp.TopUp_Panel.transform);
            // This panel has the same shape as the message panel: TopUpBalance_Pop.MSG fills and
            // opens it, and TopUp_OK closes it.
            Btn("TopUp_OK", topUp.TopUp_Panel.transform, topUp.BTN_OK);
            topUp.TopUp_Panel.SetActive(false);

            Splace splace = app.GetComponent<Splace>();
            splace.Black_BG = Obj("Black_BG", app.transform);
            splace.Black_BG.SetActive(false);

            CalendarController cal = Add<CalendarController>("CalendarController", app.transform);
            cal._calendarPanel = Obj("_calendarPanel", cal.transform);
            cal._yearNumText = Txt("_yearNumText", cal._calendarPanel.transform);
            cal._monthNumText = Txt("_monthNumText", cal._calendarPanel.transform);
            Btn("MonthPrev", cal._calendarPanel.transform, cal.MonthPrev);
            Btn("MonthNext", cal._calendarPanel.transform, cal.MonthNext);
            cal._dateItems = new List<Text>();
            // 42 cells cover any month. CreateCalendar offsets day 1 by the weekday index, which
            // is at most 6, and a month has at most 31 days, so the last used cell is at most
            // index 36.
            for (int i = 0; i < 42; i++)
            {
                Text day = Txt("Date" + i, cal._calendarPanel.transform);
                cal._dateItems.Add(day);
                Button b = day.gameObject.AddComponent<Button>();
                // day is a fresh local on each pass, so each listener reads its own cell's text at
                // click time. Blank cells pass "", which OnDateItemClick ignores.
                b.onClick.AddListener(() => cal.OnDateItemClick(day.text));
            }
            // The panel stays hidden until CalendarController.ShowCalendar sets a target and fills
            // the grid.
            cal._calendarPanel.SetActive(false);
            Wire(app);
        }

        /// <summary>Scene 1: the login form.</summary>
        static void Login()
        {
            GameObject root = Root("Login");
            LoginHendler login = root.AddComponent<LoginHendler>();
            // Black_BG is not assigned here, so it is deactivated only after Wire(root); Home
            // below follows the same order.
            Wire(root);
            login.Black_BG.SetActive(false);
        }

        /// <summary>Scene 2: the home screen with the game buttons, the password and the report screens.</summary>
        static void Home()
        {
            GameObject root = Root("Home");
            HomeHendler home = root.AddComponent<HomeHendler>();
            GameObject pass = Obj("PassScreen", root.transform);
            // Zero scale is the closed state that GS.iTwin_Close produces and that iTwin_Open
            // scales back to 1. The ReportScreen below starts the same way.
            pass.transform.localScale = Vector3.zero;
            Set(home, "PassScreen", pass);
            // Each input field object is named like the HomeHendler field it is set into, so one
            // string serves both.
            foreach (string f in new[] { "Input_OldPass", "Input_NewPass", "Input_ConfPass" }) Set(home, f, Add<InputField>(f, pass.transform));
            GameObject report = Obj("ReportScreen", root.transform);
            report.transform.localScale = Vector3.zero;
            Set(home, "ReportScreen", report);
            // The report's text objects likewise share their names with the HomeHendler fields
            // they fill.
            foreach (string f in new[] { "TxtFrom_CAL", "Txt_To_CAL", "Txt_Name", "Txt_Play", "Txt_Win", "Txt_Claim", "Txt_Unclaim", "Txt_End", "Txt_Comm", "Txt_NTP" })
                Set(home, f, Txt(f, report.transform));
            // These buttons are created with no handler here.
            foreach (string b in new[] { "BtnLuckyCard_12", "BtnLuckyCard_16", "BtnTripleChanse", "BtnRoullate00", "BtnRoullate0", "BtnSpintoWin",
                "BtnRoullate_Mini", "BtnFunTarget", "BtnUnderBahar", "BtnEuropianRoullate", "BtnSorat", "BTN_Close" })
                Btn(b, root.transform);
            Obj("PlayWelcomVideoFrame", root.transform);
            Wire(root);
            home.Black_BG.SetActive(false);
        }
    }
}
