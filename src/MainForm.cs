/*
 * Builds the main window that signs in to Twitter with stored tokens, imports screen names from a
 * text file and adds the checked ones to a new or existing list of the signed-in user. The
 * constructor wires the global exception handler, then InitializeUserComponent loads settings,
 * creates the token, fetches the user's ID and owned lists, and fills the combo boxes before the
 * form is shown. Later calls all use the shared activeUserToken and UserID. Selecting a name in
 * the imported list fetches that profile for the side panel, and the execute button sends the
 * checked names to the list in batches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CoreTweet;
using System.Reflection;
using System.Threading;
using System.IO;

namespace ComiketCircleCheckListTwitterLink
{
    public partial class MainForm : Form
    {
        public const string ConsumerKey = "YOUR_CONSUMER_KEY";
        public const string ConsumerKeySecret = "YOUR_CONSUMER_SECRET";
        /// <summary>
        /// Created once in InitializeUserComponent. Every later Twitter call in the form goes
        /// through this token.
        /// </summary>
        private Tokens activeUserToken;
        /// <summary>
        /// ID of the signed-in account, used as owner_id and user_id in the list and ID calls.
        /// </summary>
        private long UserID;
        private IEnumerable<long> eFollowingUserIDs;
        private IEnumerable<long> eFollowerUserIDs;

        public MainForm()
        {
            InitializeComponent();
            // Registered before InitializeUserComponent, so exceptions raised later in UI event
            // handlers go to Application_ThreadException, which logs them and exits.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            InitializeUserComponent();
        }

        private void InitializeUserComponent()
        {
            //Formのタイトルにアプリケーションバージョンを表示
            var assemblyName = Assembly.GetExecutingAssembly().GetName();
            // Shows the assembly version in the title, for example "CCCLink for Twitter
            // Ver.1.0.0.0".
            this.Text = "CCCLink for Twitter Ver." + assemblyName.Version;

            var utf8EncodingObject = Encoding.GetEncoding("UTF-8");

            //config.xmlがなければアカウントを登録し、キャンセルされたら何もせずに終了
            if (!CheckFirstBootUp() && !AccountControl.RegistUserAccount())
            {
                Environment.Exit(0);
            }

            //config.xmlから設定を読み込みます
            Settings.LoadFromXmlFile();
            // The stored tokens are Base64 of their UTF-8 bytes. Decoding with the same encoding
            // gives back the strings that Tokens.Create needs.
            var accessToken = utf8EncodingObject.GetString(Convert.FromBase64String(Settings.Instance.AccessToken));
            var accessTokenSecret = utf8EncodingObject.GetString(Convert.FromBase64String(Settings.Instance.AccessTokenSecret));

            //トークン作成
            activeUserToken = Tokens.Create(ConsumerKey, ConsumerKeySecret, accessToken, accessTokenSecret);

            //ユーザーIDの取得
            UserID = (long)activeUserToken.Account.VerifyCredentials().Id;

            //ユーザーのフォロー一覧の取得
            eFollowingUserIDs = activeUserToken.Friends.EnumerateIds(EnumerateMode.Next, user_id => UserID);
            // Both ID sequences are paged with EnumerateMode.Next for the account in UserID.
            eFollowerUserIDs = activeUserToken.Followers.EnumerateIds(EnumerateMode.Next, user_id => UserID);

            //ユーザーのリスト一覧を取得し、リスト追加設定へ登録
            foreach (List list in activeUserToken.Lists.List(user_id => UserID, reverse => true))
            {
                // Keeps only lists whose owner is this user. Their slugs go into the combo box
                // because AddToListUsers passes its text straight through as the slug.
                if (list.User.Id == UserID)
                {
                    listSelectComboBox.Items.Add(list.Slug);
                }
            }

            //操作オプションの初期化
            operationSelectComboBox.SelectedIndex = 0;
            
            //リストの初期化
            if (listSelectComboBox.Items.Count > 0)
            {
                listSelectComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns true when the config file exists and false otherwise.
        /// </summary>
        public Boolean CheckFirstBootUp()
        {
            if (File.Exists(Settings.APP_CONFIG_FILENAME))
            {
                return true;
            }
            return false;
        }

        private void listTextImportButton_Click(object sender, EventArgs e)
        {
            //インポートするTextファイルを指定、なし千場操作終了
            if (listTextImportOpenFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            //validファイルの読み込み開始
            ImportUsersToList(listTextImportOpenFileDialog.FileName);

            //ExecuteButtonを有効化
            operationExecuteButton.Enabled = true;
        }

        /// <summary>
        /// 指定したファイルを読み込んで、importedUserChecedListBoxにアイテムを追加します
        /// </summary>
        /// <param name="filePath">読み込むファイルへのパス</param>
        private void ImportUsersToList(string filePath)
        {
            //一行ずつちゃんと全部読み込んでいく。
            string line;
            // Items are appended, not replaced, so importing two files lists the users of both.
            // Each line, blank ones included, becomes one row that starts checked.
            int importedCount = 0;
            System.IO.StreamReader sr = new System.IO.StreamReader(filePath);
            while ((line = sr.ReadLine()) != null)
            {
                //importedUsersCheckedListBoxへユーザー情報を追加。
                importedUsersCheckedListBox.Items.Add(line, true);
                importedCount++;
            }
            sr.Close();

            //どんな感じで読み込んだのか教える。
            toolStripStatusLabel.Text = importedCount + "件のユーザーを読み込みました。";
        }

        private void selectedUserScreenNameLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Removes the "@" added at 714 to build the profile URL from the bare screen name.
            UrlOpener.Open("https://twitter.com/" + selectedUserScreenNameLinkLabel.Text.Replace("@", ""));
        }

        private void selectedUserIconPictureBox_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Pairs with 689: the label stays visible from selection until the asynchronous icon
            // load set at 712 finishes.
            userIconLoadingLabel.Visible = false;
        }

        private void listCreateRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts with the create option checked and the combo box disabled, which
            // matches this state.
            listCreateTextBox.Enabled = true;
            listCreateDescriptionTextBox.Enabled = true;
            listCreatePrivateCheckBox.Enabled = true;
            listSelectComboBox.Enabled = false;
        }

        private void listSelectRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            listCreateTextBox.Enabled = false;
            listCreateDescriptionTextBox.Enabled = false;
            listCreatePrivateCheckBox.Enabled = false;
            listSelectComboBox.Enabled = true;
        }

        private void operationExecuteButton_Click(object sender, EventArgs e)
        {
            AddToListUsers();
        }

        private void operationSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the second menu entry. Resetting to 0 raises this handler again, and that
            // second call does nothing.
            if (operationSelectComboBox.SelectedIndex == 1)
            {
                MessageBox.Show("この機能はまだ実装されていないため、選択できません。", "選択不可", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                operationSelectComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 一覧で選択されているユーザーをリストへ追加します
        /// </summary>
        private void AddToListUsers()
        {
            string targetListName = null;
            // Holds the checked names of the current batch, comma-joined, for example "a,b,c". It
            // is cleared after each send.
            string targetScreenNames = "";

            if (listCreateRadioButton.Checked)
            {
                //リスト作成開始
                if (listCreateTextBox.Text == "")
                {
                    MessageBox.Show("リスト名を空白にして作成することはできません。", "不正なリスト名", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //リストを作成
                var createdList = activeUserToken.Lists.Create(listCreateTextBox.Text, listCreatePrivateCheckBox.Checked ? "private" : "public", listCreateDescriptionTextBox.Text);

                //作成したリストのSlug名を対象に設定
                targetListName = createdList.Slug;
            }
            else if (listSelectRadioButton.Checked)
            {
                //既存のリストから選ぶオプションが選択されていれば、listSelectComboBoxのテキストを対象に設定
                targetListName = listSelectComboBox.Text;
            }

            //ユーザーをリストに追加、但し99人ずつ
            for (var i = 0; i < importedUsersCheckedListBox.Items.Count; i++)
            {
                //チェックされているユーザーであるか確認。
                if (importedUsersCheckedListBox.GetItemChecked(i) == true)
                {
                    //選択しているユーザー
                    targetScreenNames += (targetScreenNames == "" ? "" : ",") + importedUsersCheckedListBox.Items[i].ToString();
                }
                //0人目以上でユーザー数が99の倍数であるor途中で抜けるか確認、何かにあてはまればリストにユーザー追加。
                if (targetScreenNames != "" && ((i != 0 && (i % 99) == 0) || (i + 1) == importedUsersCheckedListBox.Items.Count))
                {
                    Console.WriteLine(targetScreenNames);
                    // Flushes the comma-joined names as one request when i is a nonzero multiple
                    // of 99 or the last index. With 250 rows it sends at i = 99, 198 and 249. The
                    // first batch spans indices 0–99 (up to 100 names), and later ones span 99
                    // each. Only checked rows go into a batch, and a batch without any is not sent.
                    activeUserToken.Lists.Members.CreateAll(slug => targetListName, owner_id => UserID, screen_name => targetScreenNames);
                    targetScreenNames = "";
                }
            }
            // Reached only after every batch is sent. A TwitterException from Create or CreateAll
            // isn't caught here, so it goes to Application_ThreadException, which closes the
            // application.
            MessageBox.Show("チェックしたユーザーをリスト「" + targetListName + "」へ追加しました。", "完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, so setting changes made during the session are written back.
            Settings.SaveToXmlFile();
        }

        private void importedUsersCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Loading...Labelを表示、設定ミスとかでドロンされることを考えて...
            userIconLoadingLabel.Visible = true;
            // Stays null when Users.Show throws TwitterException. The check at 706 then skips
            // updating the panel. Other exception types are not caught here.
            User gettedUserInfo = null;

            try
            {
                //選択しているスクリーンネームのユーザー情報をTwitterから取得
                gettedUserInfo = activeUserToken.Users.Show(screen_name => importedUsersCheckedListBox.SelectedItem.ToString());
            }
            catch (TwitterException tEx)
            {
                MessageBox.Show("ユーザー情報を取得できませんでした。\n\n" + tEx.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // No image load is started on this path, so the loading label is hidden here.
                userIconLoadingLabel.Visible = false;
                toolStripStatusLabel.Text = "ユーザー「@" + importedUsersCheckedListBox.SelectedItem.ToString() + "」の情報を取得できませんでした。凍結中か、削除されたユーザーの可能性があります。";
            }

            //取得できてなかったら止める。
            if (gettedUserInfo == null)
            {
                return;
            }

            //プロフィール画像やら自己紹介やらをフォームに反映
            selectedUserIconPictureBox.ImageLocation = gettedUserInfo.ProfileImageUrl.Replace("_normal", "");
            selectedUserNameLabel.Text = gettedUserInfo.Name;
            selectedUserScreenNameLinkLabel.Text = "@" + gettedUserInfo.ScreenName;
            selectedUserDescriptionLabel.Text = gettedUserInfo.Description;

        }

        /// <summary>
        /// Static because it is attached to the application-wide event, not to this form's
        /// instance.
        /// </summary>
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            var Ex = e.Exception;
            MessageBox.Show("予期せぬエラーが発生したため、アプリケーションを終了します。\n\n" + Ex.Message, "例外通知", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            //エラーログ記録
            var errorTextWriter = new StreamWriter("ErrorLog.txt", true);
            errorTextWriter.WriteLine("[Message]\r\n" + Ex.Message);
            errorTextWriter.WriteLine("[Source]\r\n" + Ex.Source);
            errorTextWriter.WriteLine("[Stacktrace]\r\n" + Ex.StackTrace);
            errorTextWriter.WriteLine();
            errorTextWriter.Close();

            //アプリケーション終了
            Application.Exit();
        }
    }
}
