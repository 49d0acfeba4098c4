/*
 * These xUnit tests check sign-in and the main window against the local TwitterStandIn server set
 * up by TestEnvironment, answering blocking dialogs through ModalDriver. The constructor deletes
 * Config.xml and the browser log before each test, so a file or URL left by an earlier test cannot
 * satisfy a later check.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CoreTweet;
using Xunit;
using static ComiketCircleCheckListTwitterLink.Tests.TestEnvironment;

namespace ComiketCircleCheckListTwitterLink.Tests
{
    public class SignInTests
    {
        public SignInTests()
        {
            File.Delete("Config.xml");
            File.Delete(BrowserLog);
        }

        [Fact]
        public void FirstStartSignsInAfterAWrongPinAndOpensTheMainWindow()
        {
            // passes counts PIN dialogs. The first one gets an empty PIN, so the failure message
            // is recorded. Later ones read the PIN from the authorize URL the app handed to the
            // browser.
            var passes = 0;
            MainForm form;
            using (var driver = new ModalDriver(dialog =>
            {
                //1回目は空のPIN、2回目は認証ページのPIN
                Field<TextBox>(dialog, "pinTextBox").Text = passes++ == 0 ? "" : ReadPin(WaitForBrowser("oauth/authorize"));
                Field<Button>(dialog, "okButton").PerformClick();
            }))
            {
                form = new MainForm();
                // MainForm's constructor registers this handler, and removing it keeps handlers
                // from piling up across tests, as OpenMainForm also does.
                Application.ThreadException -= MainForm.Application_ThreadException;
                // Messages keeps message box texts in display order, so this pins the whole
                // sequence: no account, wrong PIN, then success.
                Assert.Equal(new[] { "アカウントが登録されていません。認証してください。", "認証できませんでした。PINが合っているか確認してください。", "認証に成功しました！" }, driver.Messages);
            }
            // This is checked after the driver is disposed, once the constructor has returned past
            // all dialogs.
            Assert.Contains("summer", Field<ComboBox>(form, "listSelectComboBox").Items.Cast<string>());

            //Config.xml のトークンはスタンドインで使える
            Settings.LoadFromXmlFile();
            // Settings holds each token as Base64 of its UTF-8 bytes, the form SignIn writes, so
            // both are decoded before building Tokens.
            var tokens = Tokens.Create(MainForm.ConsumerKey, MainForm.ConsumerKeySecret,
                Encoding.UTF8.GetString(Convert.FromBase64String(Settings.Instance.AccessToken)),
                Encoding.UTF8.GetString(Convert.FromBase64String(Settings.Instance.AccessTokenSecret)));
            Assert.Equal("ccc_checker", tokens.Account.VerifyCredentials().ScreenName);
        }

        [Fact]
        public void CancelledSignInReturnsFalseWithoutConfig()
        {
            using (new ModalDriver(dialog => Field<Button>(dialog, "cancelButton").PerformClick()))
            {
                // Pressing cancel makes RegistUserAccount return false. The file check after the
                // using block shows nothing was saved.
                Assert.False(AccountControl.RegistUserAccount());
            }
            Assert.False(File.Exists("Config.xml"));
        }

        [Fact]
        public void ScreenNameLinkHandsTheProfileToTheBrowser()
        {
            var form = OpenMainForm();
            Field<LinkLabel>(form, "selectedUserScreenNameLinkLabel").Text = "@circle_a";
            // The handler is private, so it is invoked by reflection with a null sender and args.
            // The assertion expects the leading @ of the label text to be dropped from the profile
            // URL.
            Call(form, "selectedUserScreenNameLinkLabel_LinkClicked", null, null);
            Assert.Equal("https://twitter.com/circle_a", WaitForBrowser("https://twitter.com/circle_a"));
        }
    }
}
