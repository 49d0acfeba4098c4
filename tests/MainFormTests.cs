/*
 * xUnit tests that drive MainForm by reading its private controls and calling its event handlers
 * by name, wrapping each step that opens a dialog or message box in a ModalDriver whose Messages
 * hold the texts that were shown. Requests go to the TwitterStandIn server at ApiUrl, and
 * StandInData and StandInList are used to check what it stored afterwards. Several tests assume
 * users such as circle_a, circle_b, circle_c and fan1 to fan200 exist in that server's data.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static ComiketCircleCheckListTwitterLink.Tests.TestEnvironment;

namespace ComiketCircleCheckListTwitterLink.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsVersionAndOnlyOwnedLists()
        {
            var form = OpenMainForm();
            var lists = Field<ComboBox>(form, "listSelectComboBox");
            // The title must end with the full four-part assembly version, for example
            // Ver.1.2.0.0.
            Assert.Equal("CCCLink for Twitter Ver." + typeof(MainForm).Assembly.GetName().Version, form.Text);
            Assert.Contains("summer", lists.Items.Cast<string>());
            //購読しているだけのリストは出さない
            Assert.DoesNotContain("others-list", lists.Items.Cast<string>());
            Assert.Equal(0, lists.SelectedIndex);
            Assert.Equal("リスト登録", Field<ComboBox>(form, "operationSelectComboBox").Text);
        }

        [Fact]
        public void ImportButtonReadsTheChosenFileAndCancelChangesNothing()
        {
            var form = OpenMainForm();
            File.WriteAllLines("circles.txt", new[] { "circle_a", "circle_b", "circle_c" });
            var dialog = Field<OpenFileDialog>(form, "listTextImportOpenFileDialog");
            // These private controls are reached by name through reflection, so the test depends
            // on a FileDialog implementation that has fields with exactly these names.
            var fileName = typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance);
            var open = typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance);
            var rows = Field<CheckedListBox>(form, "importedUsersCheckedListBox");
            var execute = Field<Button>(form, "operationExecuteButton");

            // Closing the dialog counts as cancelling: no rows appear and the execute button stays
            // disabled.
            using (new ModalDriver(d => d.Close()))
            {
                Call(form, "listTextImportButton_Click", null, null);
            }
            Assert.Empty(rows.Items);
            Assert.False(execute.Enabled);

            // Typing the full path into the dialog's file box and pressing its open button should
            // import one row per line, every row checked.
            using (new ModalDriver(d =>
            {
                ((ComboBox)fileName.GetValue(dialog)).Text = Path.GetFullPath("circles.txt");
                ((Button)open.GetValue(dialog)).PerformClick();
            }))
            {
                Call(form, "listTextImportButton_Click", null, null);
            }
            Assert.Equal(new[] { "circle_a", "circle_b", "circle_c" }, rows.Items.Cast<string>());
            Assert.Equal(3, rows.CheckedItems.Count);
            Assert.Equal("3件のユーザーを読み込みました。", Field<ToolStripStatusLabel>(form, "toolStripStatusLabel").Text);
            Assert.True(execute.Enabled);
        }

        [Fact]
        public void SelectedUserIsShownAndAnUnknownOneWarns()
        {
            var form = OpenMainForm();
            form.Show();
            var rows = Import(form, "circle_b", "no_such_user");
            var loading = Field<Label>(form, "userIconLoadingLabel");

            rows.SelectedIndex = 0;
            // Polls for at most 100 × 50 ms = 5 s, pumping messages with DoEvents so the icon load
            // can complete and hide the loading label.
            for (var i = 0; i < 100 && loading.Visible; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.False(loading.Visible);
            Assert.NotNull(Field<PictureBox>(form, "selectedUserIconPictureBox").Image);
            // The server hands out profile_images/1003/icon_normal.png, so this expects the form
            // to drop the _normal part before loading the image.
            Assert.Equal(ApiUrl + "profile_images/1003/icon.png", Field<PictureBox>(form, "selectedUserIconPictureBox").ImageLocation);
            Assert.Equal("サークルB", Field<Label>(form, "selectedUserNameLabel").Text);
            Assert.Equal("@circle_b", Field<LinkLabel>(form, "selectedUserScreenNameLinkLabel").Text);
            Assert.Equal("西2ホール れ-22b", Field<Label>(form, "selectedUserDescriptionLabel").Text);

            using (var driver = new ModalDriver())
            {
                // For an unknown name the server answers 404 with error 50; its message User not
                // found. reaches the box through the TwitterException that Request.Send builds
                // from errors[0].
                rows.SelectedIndex = 1;
                Assert.Equal(new[] { "ユーザー情報を取得できませんでした。\n\nUser not found." }, driver.Messages);
            }
            Assert.Equal("ユーザー「@no_such_user」の情報を取得できませんでした。凍結中か、削除されたユーザーの可能性があります。", Field<ToolStripStatusLabel>(form, "toolStripStatusLabel").Text);
            form.Close();
        }

        [Fact]
        public void ListModeSwitchesTheFields()
        {
            var form = OpenMainForm();
            var fields = new Control[] { Field<TextBox>(form, "listCreateTextBox"), Field<TextBox>(form, "listCreateDescriptionTextBox"), Field<CheckBox>(form, "listCreatePrivateCheckBox") };
            var lists = Field<ComboBox>(form, "listSelectComboBox");

            Field<RadioButton>(form, "listSelectRadioButton").Checked = true;
            Assert.All(fields, f => Assert.False(f.Enabled));
            Assert.True(lists.Enabled);

            Field<RadioButton>(form, "listCreateRadioButton").Checked = true;
            Assert.All(fields, f => Assert.True(f.Enabled));
            Assert.False(lists.Enabled);
        }

        [Fact]
        public void FollowOperationWarnsAndGoesBack()
        {
            var form = OpenMainForm();
            var operation = Field<ComboBox>(form, "operationSelectComboBox");
            using (var driver = new ModalDriver())
            {
                // Index 1 is the follow operation, which is expected to warn and fall back to list
                // registration.
                operation.SelectedIndex = 1;
                Assert.Equal(new[] { "この機能はまだ実装されていないため、選択できません。" }, driver.Messages);
            }
            Assert.Equal("リスト登録", operation.Text);
        }

        [Fact]
        public void NewListIsCreatedWithTheCheckedUsersAndAnEmptyNameWarns()
        {
            var form = OpenMainForm();
            var rows = Import(form, "circle_a", "circle_b", "no_such_user", "circle_c");
            // Row 3 is circle_c; with it unchecked and no_such_user skipped by the server, only
            // circle_a and circle_b, ids 1002 and 1003 in the test data, should join.
            rows.SetItemChecked(3, false);
            var listCount = StandInData["lists"].Count();

            using (var driver = new ModalDriver())
            {
                // With the list name empty no request may be sent, which the unchanged list count
                // checks.
                Call(form, "operationExecuteButton_Click", null, null);
                Assert.Equal(new[] { "リスト名を空白にして作成することはできません。" }, driver.Messages);
            }
            Assert.Equal(listCount, StandInData["lists"].Count());

            Field<TextBox>(form, "listCreateTextBox").Text = "Day 1 West";
            Field<TextBox>(form, "listCreateDescriptionTextBox").Text = "西ホール";
            using (var driver = new ModalDriver())
            {
                Call(form, "operationExecuteButton_Click", null, null);
                // The slug comes from the server: Day 1 West is lower-cased to day 1 west and each
                // run of other characters becomes '-', giving day-1-west.
                Assert.Equal(new[] { "チェックしたユーザーをリスト「day-1-west」へ追加しました。" }, driver.Messages);
            }
            var list = StandInList("day-1-west");
            // The private check box is never touched here, so private must be its state when the
            // form opens.
            Assert.Equal("private", (string)list["mode"]);
            Assert.Equal("西ホール", (string)list["description"]);
            Assert.Equal(new long[] { 1002, 1003 }, list["members"].Select(id => (long)id));
        }

        [Fact]
        public void MoreThanAHundredUsersAreAddedInRequestsOfAtMostAHundred()
        {
            var form = OpenMainForm();
            //スタンドインは101件以上のリクエストを400で断る
            Import(form, Enumerable.Range(1, 200).Select(i => "fan" + i).Concat(new[] { "circle_a" }).ToArray());
            Field<TextBox>(form, "listCreateTextBox").Text = "fans";
            using (new ModalDriver())
            {
                Call(form, "operationExecuteButton_Click", null, null);
            }
            Assert.Equal(201, StandInList("fans")["members"].Count());
        }

        [Fact]
        public void OnlyCheckedUsersAreAddedToTheChosenExistingList()
        {
            var form = OpenMainForm();
            var rows = Import(form, "circle_b", "circle_c");
            rows.SetItemChecked(1, false);
            Field<RadioButton>(form, "listSelectRadioButton").Checked = true;
            Field<ComboBox>(form, "listSelectComboBox").SelectedItem = "summer";
            using (var driver = new ModalDriver())
            {
                Call(form, "operationExecuteButton_Click", null, null);
                Assert.Equal(new[] { "チェックしたユーザーをリスト「summer」へ追加しました。" }, driver.Messages);
            }
            var members = StandInList("summer")["members"].Select(id => (long)id);
            // 1004 is expected to be circle_c, the unchecked row.
            Assert.Contains(1003, members);
            Assert.DoesNotContain(1004, members);

            //チェックした行がなければ何も送らずに終わる
            rows.SetItemChecked(0, false);
            using (var driver = new ModalDriver())
            {
                Call(form, "operationExecuteButton_Click", null, null);
                // The same success text appears even though no row was checked.
                Assert.Equal(new[] { "チェックしたユーザーをリスト「summer」へ追加しました。" }, driver.Messages);
            }
        }

        [Fact]
        public void ClosingWritesTheConfigAgain()
        {
            var form = OpenMainForm();
            // The file is deleted first so that only the write on closing can bring back identical
            // content.
            var saved = File.ReadAllText("Config.xml");
            File.Delete("Config.xml");
            form.Show();
            form.Close();
            Assert.Equal(saved, File.ReadAllText("Config.xml"));
        }

        [Fact]
        public void UnexpectedErrorIsShownLoggedAndEndsTheProgram()
        {
            File.Delete("ErrorLog.txt");
            SignIn();
            var form = new MainForm();
            Import(form, "circle_a");
            //Twitterに接続できなくなったときのエラー
            Environment.SetEnvironmentVariable("TWITTER_API_URL", "http://127.0.0.1:" + FreePort() + "/");
            try
            {
                using (var driver = new ModalDriver())
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    // The 100 ms timer fires after Application.Run has started the loop, so the
                    // failing selection happens inside it.
                    timer.Tick += (s, e) =>
                    {
                        timer.Stop();
                        //Monoはタイマーから漏れた例外を渡さないので、メッセージループと同じく Application.ThreadException へ渡す
                        try
                        {
                            Field<CheckedListBox>(form, "importedUsersCheckedListBox").SelectedIndex = 0;
                        }
                        catch (WebException ex)
                        {
                            Application.OnThreadException(ex);
                        }
                    };
                    timer.Start();
                    // Returns only once the form has shown its error box and ended the program.
                    Application.Run(form);
                    // The box text is the fixed sentence, a blank line, then the exception
                    // message, which the log must hold between its [Message] and [Source] headers.
                    var shown = driver.Messages.Last().Split(new[] { "\n\n" }, StringSplitOptions.None);
                    Assert.Equal("予期せぬエラーが発生したため、アプリケーションを終了します。", shown[0]);
                    var log = File.ReadAllText("ErrorLog.txt");
                    // The headers are expected to end in CRLF on every platform, while the line
                    // after the message and the end of the log use Environment.NewLine.
                    Assert.Contains("[Message]\r\n" + shown[1] + Environment.NewLine + "[Source]\r\n", log);
                    Assert.Contains("[Stacktrace]\r\n", log);
                    Assert.EndsWith(Environment.NewLine + Environment.NewLine, log);
                }
            }
            finally
            {
                // Restored in finally so later tests reach the server again even when an assertion
                // above fails.
                Environment.SetEnvironmentVariable("TWITTER_API_URL", ApiUrl);
            }
        }
    }
}
