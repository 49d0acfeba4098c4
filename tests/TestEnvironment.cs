/*
 * Shared setup: a static constructor picks a free loopback port, points TWITTER_API_URL at it, and
 * starts the TwitterStandIn entry point on a background thread. It then takes the server's
 * in-memory data by reflection, adds extra users, and moves the working directory to a per-port
 * temp folder. The browser is replaced by a script that logs each URL. Helpers sign in, open
 * MainForm, import screen names and reach private members by reflection. ModalDriver closes modal
 * windows from a timer so blocking dialogs don't stall a test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CoreTweet;
using Newtonsoft.Json.Linq;
using Xunit;

//Config.xml と ErrorLog.txt を共有し、MonoのWinFormsは1つのスレッドで動かすため、テストはすべて1つのスレッドで順番に実行する
[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly, MaxParallelThreads = 1)]

namespace ComiketCircleCheckListTwitterLink.Tests
{
    //テスト共通の準備: スタンドインをこのプロセス内の空いているポートで起動し、作業フォルダとブラウザの代わりを用意する
    static class TestEnvironment
    {
        public static readonly string ApiUrl;
        public static readonly string BrowserLog;
        //スタンドインがメモリ上に持つ状態
        public static readonly JObject StandInData;

        static TestEnvironment()
        {
            var port = FreePort();
            ApiUrl = "http://127.0.0.1:" + port + "/";
            Environment.SetEnvironmentVariable("TWITTER_API_URL", ApiUrl);

            var standIn = Assembly.Load("TwitterStandIn");
            // The port is passed as the entry point's only argument. IsBackground lets the test
            // process exit without stopping the server.
            new Thread(() => standIn.EntryPoint.Invoke(null, new object[] { new[] { port.ToString() } })) { IsBackground = true }.Start();
            // Polls every 100 ms for at most 100 tries, about 10 seconds. If the port never opens,
            // the loop just ends and setup goes on.
            for (var i = 0; !Listening(port) && i < 100; i++)
            {
                Thread.Sleep(100);
            }
            // GetValue returns the private static data object itself, so edits to StandInData
            // change what the server answers.
            StandInData = (JObject)standIn.GetType("TwitterStandIn.Program").GetField("data", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            //100件を超える追加を確かめるための、スタンドインが知っているユーザー
            for (var i = 1; i <= 200; i++)
            {
                // Adds users with ids 5001 to 5200 and names fan1 to fan200, each with empty
                // friends and followers arrays.
                StandInData["users"].Value<JArray>().Add(new JObject { { "id", 5000 + i }, { "name", "fan" + i }, { "screen_name", "fan" + i }, { "description", "" }, { "friends", new JArray() }, { "followers", new JArray() } });
            }

            // The port in the folder name separates runs. Relative paths such as Config.xml,
            // import.txt and browser.sh resolve here afterwards.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ccclink-tests-" + port)).FullName;
            BrowserLog = Path.GetFullPath("browser.log");
            // The script appends its first argument, the URL, as one line, so the log's last line
            // is the newest URL.
            File.WriteAllText("browser.sh", "echo \"$1\" >> '" + BrowserLog + "'\n");
            Environment.SetEnvironmentVariable("BROWSER", "sh " + Path.GetFullPath("browser.sh"));
        }

        public static int FreePort()
        {
            // Port 0 makes the OS pick an unused port, which is read back from the endpoint before
            // the listener is released.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static bool Listening(int port)
        {
            try
            {
                // A completed connect means the server accepts connections. A refused one throws
                // SocketException and counts as not yet listening.
                new TcpClient("127.0.0.1", port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        //スタンドインの認証ページに表示されたPINを読む
        public static string ReadPin(string authorizeUri)
        {
            var page = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(authorizeUri);
            // Takes the digits between id="pin"> and the next <. With no match, Groups[1].Value is
            // an empty string.
            return Regex.Match(page, "id=\"pin\">(\\d+)<").Groups[1].Value;
        }

        //サインイン済みの Config.xml を書く
        public static void SignIn()
        {
            // "oob" asks for PIN-based authorization, and the PIN is read from the authorize page
            // instead of being typed.
            var session = OAuth.Authorize(MainForm.ConsumerKey, MainForm.ConsumerKeySecret, "oob");
            var tokens = OAuth.GetTokens(session, ReadPin(session.AuthorizeUri.ToString()));
            // Each token is stored as Base64 of its UTF-8 bytes, the form the sign-in test
            // decodes.
            Settings.Instance.AccessToken = Convert.ToBase64String(Encoding.UTF8.GetBytes(tokens.AccessToken));
            Settings.Instance.AccessTokenSecret = Convert.ToBase64String(Encoding.UTF8.GetBytes(tokens.AccessTokenSecret));
            Settings.SaveToXmlFile();
        }

        //サインインして MainForm を作る。プログラムの MainForm は1つなので、作るたびに増える例外ハンドラの登録は外す
        public static MainForm OpenMainForm()
        {
            SignIn();
            var form = new MainForm();
            Application.ThreadException -= MainForm.Application_ThreadException;
            return form;
        }

        //1行に1つのスクリーンネームを書いたファイルを、MainForm 自身の読み込みで一覧に入れる
        public static CheckedListBox Import(MainForm form, params string[] screenNames)
        {
            File.WriteAllLines("import.txt", screenNames);
            Call(form, "ImportUsersToList", "import.txt");
            return Field<CheckedListBox>(form, "importedUsersCheckedListBox");
        }

        //スタンドインが持つリスト
        public static JToken StandInList(string slug)
        {
            // Matches on both slug and owner equal to the data's account id. Single throws if no
            // list or several lists match.
            return StandInData["lists"].Single(l => (string)l["slug"] == slug && (long)l["owner"] == (long)StandInData["account"]);
        }

        //ブラウザに渡されたURLを待って返す
        public static string WaitForBrowser(string expected)
        {
            // Waits up to 100 × 100 ms for the log to contain expected anywhere. It then returns
            // the last line, which can be a URL logged after the matched one, or null if no log
            // exists.
            for (var i = 0; i < 100 && !(File.Exists(BrowserLog) && File.ReadAllText(BrowserLog).Contains(expected)); i++)
            {
                Thread.Sleep(100);
            }
            return File.Exists(BrowserLog) ? File.ReadAllLines(BrowserLog).Last() : null;
        }

        public static T Field<T>(object target, string name)
        {
            // A name that isn't a non-public instance field of the runtime type makes GetField
            // return null, and the call then throws.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static void Call(object target, string name, params object[] args)
        {
            // args must fit the private method's parameters. Exceptions thrown inside the method
            // arrive wrapped in TargetInvocationException.
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }
    }

    //開いたモーダルなフォームを閉じる: メッセージボックスは本文を記録して閉じ、ほかのフォームは answer に任せる
    class ModalDriver : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// A WinForms timer ticks through the message loop, which keeps running while ShowDialog
        /// blocks, so the handler can reach open dialogs.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public ModalDriver(Action<Form> answer = null)
        {
            timer.Tick += (s, e) =>
            {
                // ToList snapshots the forms because closing one changes OpenForms during the
                // loop.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // A form with a private msgbox_text field is treated as a message box: its
                    // text is recorded and the form closed.
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(form));
                        form.Close();
                    }
                    else
                    {
                        // Any other modal form goes to answer, so a driver built without answer
                        // must only meet message boxes.
                        answer(form);
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Disposing stops the ticks, so dialogs opened afterwards are left unanswered.
            timer.Dispose();
        }
    }
}
