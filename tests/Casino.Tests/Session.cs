using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CasinoHost;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Casino.Tests
{
    /// <summary>One run of the program: the server stand-in on a free loopback port, and the host booted fresh against it.</summary>
    public sealed class Session : IDisposable
    {
        readonly Process server;
        /// <summary>
        /// Every envelope the client got during this session, in arrival order. It is filled
        /// through a static event, so only one Session may be live at a time, which the
        /// assembly-wide no-parallelization attribute allows.
        /// </summary>
        readonly List<JSONObject> received = new List<JSONObject>();
        public readonly string DataDir;

        public Session(int roundSeconds = 6, int spinSeconds = 1, int nextSeconds = 1)
        {
            int port = FreePort();
            string root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Casino.csproj"))) root = Path.GetDirectoryName(root);
            ProcessStartInfo psi = new ProcessStartInfo("node", "server.js")
            {
                WorkingDirectory = Path.Combine(root, "stubs", "server"),
                RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false
            };
            psi.Environment["PORT"] = port.ToString();
            psi.Environment["ROUND_SECONDS"] = roundSeconds.ToString();
            psi.Environment["SPIN_SECONDS"] = spinSeconds.ToString();
            psi.Environment["NEXT_SECONDS"] = nextSeconds.ToString();
            server = Process.Start(psi);
            server.StandardOutput.ReadLine();
            // A fresh data folder per session keeps one test's printed and stored files out of the
            // next. These variables are process-wide, which works only because tests run one at a
            // time.
            DataDir = Path.Combine(Path.GetTempPath(), "casino-test-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("CASINO_DATA", DataDir);
            Environment.SetEnvironmentVariable("CASINO_QUIET", "1");
            // Subscribed before Boot so the very first envelopes are counted too.
            SocketHandler.OnSocketResponse += Receive;
            Host.Boot("http://127.0.0.1:" + port);
            // The constructor returns only at the Login scene, or throws TimeoutException after 8
            // s.
            Until(() => Scene == "Login", "the Login scene");
        }

        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public string Scene { get { return SceneManager.GetActiveScene().name; } }

        void Receive(JSONObject envelope) { received.Add(envelope); }

        /// <summary>
        /// ToString gives JSON text, so string names arrive quoted and are trimmed before
        /// comparing.
        /// </summary>
        IEnumerable<JSONObject> Received(string en) { return received.Where(x => x.GetField("en").ToString().Trim('"') == en); }

        /// <summary>How many envelopes of that name the client got from the server.</summary>
        public int Count(string en) { return Received(en).Count(); }

        /// <summary>A data field of the last envelope of that name the client got from the server (null if none came).</summary>
        public string Got(string en, string field)
        {
            JSONObject e = Received(en).LastOrDefault();
            return e == null ? null : e.GetField("data").GetField(field).ToString().Trim('"');
        }

        /// <summary>Runs a typed command; it must answer as expected: by default nothing, so a refused or failed command fails the test.</summary>
        public void Do(string command, string answer = "")
        {
            Assert.Equal(answer, Host.Run(command).Trim());
        }

        /// <summary>The text of the newest file printed since the last call (null if none); the print folder is emptied.</summary>
        public string Printed()
        {
            // Null both when the folder is missing and when it holds no file. Either way, the next
            // call sees only files written after this one.
            DirectoryInfo folder = new DirectoryInfo(Path.Combine(DataDir, "print"));
            if (!folder.Exists) return null;
            FileInfo newest = folder.GetFiles().OrderBy(f => f.LastWriteTimeUtc).LastOrDefault();
            string text = newest == null ? null : File.ReadAllText(newest.FullName);
            folder.Delete(true);
            return text;
        }

        /// <summary>In an open info panel: selects the ticket row and reprints it; the text of the file the reprint wrote.</summary>
        public string ReprintTicket()
        {
            // Drains older prints first so the returned text can only come from the reprint.
            Do("wait 0.2");
            Printed();
            Do("click PFB_GAME_HIST(Clone)");
            Do("click BTN_REPRINT");
            return Printed();
        }

        /// <summary>On an info panel's result tab: Refresh and View ask for the results (the history request), not the report.</summary>
        public void RefreshAndViewResults(string history)
        {
            // Refresh and View each bring one history reply, so the count must rise by exactly
            // two. Report rows would show the user name.
            int replies = Count(history);
            Do("click CLICK_REFRESH");
            Do("click CLICL_VIEW");
            Until(() => Count(history) == replies + 2, "the results refreshed and viewed");
            Assert.DoesNotContain("TxtName: demo", Show());
        }

        /// <summary>In the calendar: From and To both on the first day of last month.</summary>
        public void PickLastMonth()
        {
            foreach (string field in new[] { "CLICK_FROM_CALANDR", "CLICK_TO_CALANDER" })
            {
                Do("click " + field);
                Do("click MonthPrev");
                Do("call CalendarController.OnDateItemClick 1");
            }
        }

        public string Show() { return Host.Show(); }

        /// <summary>Runs frames until the condition holds.</summary>
        public void Until(Func<bool> condition, string what, float seconds = 8)
        {
            // The timeout is wall-clock time, not frame time. A condition already true returns
            // without running a frame, and the timeout message carries the screen dump.
            Stopwatch w = Stopwatch.StartNew();
            while (!condition())
            {
                if (w.Elapsed.TotalSeconds > seconds) throw new TimeoutException("waited for " + what + "\n" + Host.Show());
                Host.Frames(0.02f);
            }
        }

        public void UntilShown(string text, float seconds = 8) { Until(() => Show().Contains(text), "'" + text + "' shown", seconds); }

        /// <summary>Types a line on the server's stdin (an admin push).</summary>
        public void Admin(string line)
        {
            server.StandardInput.WriteLine(line);
            server.StandardInput.Flush();
            server.StandardOutput.ReadLine();
        }

        /// <summary>Leaves the table by its close button, opens it again from Home, then a server block of the game sends it Home.</summary>
        public void CloseReopenAndBlock(string close, string button, string scene, string ready, string game)
        {
            Do("click " + close);
            Until(() => Scene == "Home", "Home");
            Do("wait 0.2");
            Do("click " + button);
            Until(() => Scene == scene, "the game again");
            UntilShown(ready);
            Admin("block " + game);
            Until(() => Scene == "Home", "the block closing the game");
        }

        /// <summary>A fresh program logged in and at a game's table, once the table shows its ready text.</summary>
        public static Session Game(string button, string scene, string ready, int round, int spin, bool print = true)
        {
            // The delay before the next round is fixed at 3 s for games.
            Session s = new Session(round, spin, 3);
            s.Login();
            // Print mode is set after login and before the table opens.
            GS.Inst.Print_V = print;
            s.Do("click " + button);
            s.Until(() => s.Scene == scene, "the game scene");
            s.UntilShown(ready);
            return s;
        }

        /// <summary>Waits for a betting timer with more than 10 s left.</summary>
        public void UntilBetting(Func<bool> open, Func<UnityEngine.UI.Text> counter)
        {
            // Seconds are integers, so t >= 11 means more than 10 s left. A counter that does not
            // parse counts as not betting.
            Until(() => open() && int.TryParse(counter().text, out int t) && t >= 11, "betting", 30);
        }

        public void Login(string user = "demo", string password = "demo123")
        {
            Do("type Input_UserName " + user);
            Do("type Input_Password " + password);
            Do("click LOGIN");
            Until(() => Scene == "Home", "the Home scene");
            Host.Frames(0.1f);
        }

        public void Dispose()
        {
            // The handler is static, so unsubscribing first stops a later session's envelopes
            // landing in this list. Kill throws InvalidOperationException if the process already
            // exited, and a folder still in use is left behind.
            SocketHandler.OnSocketResponse -= Receive;
            Engine.Reset();
            try { server.Kill(); } catch (InvalidOperationException) { }
            server.Dispose();
            try { Directory.Delete(DataDir, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
