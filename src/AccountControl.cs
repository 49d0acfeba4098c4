/*
 * Registers a Twitter account through PIN-based OAuth. It opens the authorization page, then asks
 * for a PIN until tokens are obtained or the user cancels. A home timeline request checks the
 * tokens before they are stored in Settings and saved to XML. Returns true on success and false on
 * cancel.
 */
using CoreTweet;
using System;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;

namespace ComiketCircleCheckListTwitterLink
{
    class AccountControl
    {
        //ユーザアカウントを登録（API認証）する処理
        public static bool RegistUserAccount()
        {
            //tokenを取得
            OAuth.OAuthSession tempToken = OAuth.Authorize(MainForm.ConsumerKey, MainForm.ConsumerKeySecret, "oob");
            MessageBox.Show("アカウントが登録されていません。認証してください。", "初回起動処理", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The page is opened before the first dialog so the user can read the PIN it shows.
            UrlOpener.Open(tempToken.AuthorizeUri.ToString());
            while (true)
            {
                //認証を行うフォーム
                AccountAuthForm authForm = new AccountAuthForm();
                authForm.ShowDialog();
                //入力されたPINコードを取得
                string pinCode = authForm.InputPIN;
                // The PIN is read before disposal; null means the dialog was cancelled.
                authForm.Dispose();
                //入力がキャンセルされた場合処理を中断する
                if (pinCode == null)
                {
                    return false;
                }
                //ＰＩＮコードを登録してトークンを取得し,ユーザを取得する
                try
                {
                    var userToken = OAuth.GetTokens(tempToken, pinCode);
                    var homeTimeline = userToken.Statuses.HomeTimeline();
                    //認証OKの場合設定を書き込む
                    if (homeTimeline != null)
                    {
                        MessageBox.Show("認証に成功しました！", "認証", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        var enc = System.Text.Encoding.GetEncoding("UTF-8");
                        // Tokens are stored as UTF-8 bytes encoded in base64, so readers must
                        // reverse both steps.
                        Settings.Instance.AccessToken = Convert.ToBase64String(enc.GetBytes(userToken.AccessToken));
                        Settings.Instance.AccessTokenSecret = Convert.ToBase64String(enc.GetBytes(userToken.AccessTokenSecret));
                        Settings.SaveToXmlFile();
                        return true;
                    }
                }
                catch (TwitterException)
                {
                    // The loop then asks again, reusing the same request session.
                    MessageBox.Show("認証できませんでした。PINが合っているか確認してください。", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
