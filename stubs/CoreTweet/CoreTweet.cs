// CoreTweet の代替ライブラリ (スタブ)
// NuGet で CoreTweet が入手できないため、src/ が呼んでいるメンバーだけを持つ。
// すべての呼び出しは Twitter API のスタンドイン (stubs/TwitterStandIn) への HTTP リクエストになる。
// 接続先は環境変数 TWITTER_API_URL、未設定なら http://127.0.0.1:8791/
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CoreTweet
{
    public enum EnumerateMode
    {
        Next
    }

    public class TwitterException : Exception
    {
        internal TwitterException(string message) : base(message)
        {
        }
    }

    public class User
    {
        [JsonProperty("id")]
        public long? Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("screen_name")]
        public string ScreenName { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("profile_image_url")]
        public string ProfileImageUrl { get; set; }
    }

    public class List
    {
        [JsonProperty("slug")]
        public string Slug { get; set; }
        [JsonProperty("user")]
        public User User { get; set; }
    }

    public static class OAuth
    {
        public class OAuthSession
        {
            internal string ConsumerKey;
            internal string RequestToken;
            public Uri AuthorizeUri { get; internal set; }
        }

        //リクエストトークンを取得し、認証ページのURLを返す
        public static OAuthSession Authorize(string consumerKey, string consumerSecret, string oauthCallback)
        {
            // consumerSecret is ignored and nothing is signed, unlike CoreTweet, which signs the
            // request-token call with the consumer secret.
            var res = ParseForm(Request.Send("POST", "oauth/request_token", new Dictionary<string, string> { { "oauth_consumer_key", consumerKey }, { "oauth_callback", oauthCallback } }, null));
            return new OAuthSession
            {
                ConsumerKey = consumerKey,
                RequestToken = res["oauth_token"],
                AuthorizeUri = new Uri(Request.BaseUrl + "oauth/authorize?oauth_token=" + Uri.EscapeDataString(res["oauth_token"]))
            };
        }

        //PINコードでアクセストークンを取得する
        public static Tokens GetTokens(OAuthSession session, string pin)
        {
            var res = ParseForm(Request.Send("POST", "oauth/access_token", new Dictionary<string, string> { { "oauth_consumer_key", session.ConsumerKey }, { "oauth_token", session.RequestToken }, { "oauth_verifier", pin } }, null));
            return new Tokens { ConsumerKey = session.ConsumerKey, AccessToken = res["oauth_token"], AccessTokenSecret = res["oauth_token_secret"] };
        }

        private static Dictionary<string, string> ParseForm(string body)
        {
            return body.Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1]));
        }
    }

    public class Tokens
    {
        internal string ConsumerKey;
        public string AccessToken { get; internal set; }
        public string AccessTokenSecret { get; internal set; }

        /// <summary>
        /// consumerSecret is dropped here, whereas CoreTweet keeps it on the Tokens to sign later
        /// calls.
        /// </summary>
        public static Tokens Create(string consumerKey, string consumerSecret, string accessToken, string accessTokenSecret)
        {
            return new Tokens { ConsumerKey = consumerKey, AccessToken = accessToken, AccessTokenSecret = accessTokenSecret };
        }

        public StatusesApi Statuses { get { return new StatusesApi { Tokens = this }; } }
        public AccountApi Account { get { return new AccountApi { Tokens = this }; } }
        public IdsApi Friends { get { return new IdsApi { Tokens = this, Resource = "friends" }; } }
        public IdsApi Followers { get { return new IdsApi { Tokens = this, Resource = "followers" }; } }
        public ListsApi Lists { get { return new ListsApi { Tokens = this }; } }
        public UsersApi Users { get { return new UsersApi { Tokens = this }; } }

        //ラムダ式の引数名をパラメータ名、戻り値を値として使う
        internal static IEnumerable<KeyValuePair<string, object>> Named(Func<string, object>[] parameters)
        {
            return parameters.Select(p => new KeyValuePair<string, object>(p.Method.GetParameters()[0].Name, p(null)));
        }

        //API 1.1 を呼び出し、JSONを指定した型で返す
        internal T Call<T>(string method, string path, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            var query = string.Join("&", parameters.Select(p => p.Key + "=" + Uri.EscapeDataString(Format(p.Value))));
            var oauth = new Dictionary<string, string> { { "oauth_consumer_key", ConsumerKey }, { "oauth_token", AccessToken } };
            return JsonConvert.DeserializeObject<T>(Request.Send(method, "1.1/" + path + ".json", oauth, query));
        }

        private static string Format(object value)
        {
            return value is bool ? value.ToString().ToLower() : value.ToString();
        }
    }

    public class StatusesApi
    {
        internal Tokens Tokens;

        /// <summary>
        /// Gives back the raw JSON array, unlike CoreTweet, which returns typed Status objects.
        /// </summary>
        public JArray HomeTimeline()
        {
            return Tokens.Call<JArray>("GET", "statuses/home_timeline", new KeyValuePair<string, object>[0]);
        }
    }

    public class AccountApi
    {
        internal Tokens Tokens;

        public User VerifyCredentials()
        {
            return Tokens.Call<User>("GET", "account/verify_credentials", new KeyValuePair<string, object>[0]);
        }
    }

    public class IdsApi
    {
        internal Tokens Tokens;
        internal string Resource;

        //列挙されたときにカーソルを辿ってIDを読み込む
        public IEnumerable<long> EnumerateIds(EnumerateMode mode, params Func<string, object>[] parameters)
        {
            long cursor = -1;
            while (cursor != 0)
            {
                var page = Tokens.Call<JObject>("GET", Resource + "/ids", Tokens.Named(parameters).Append(new KeyValuePair<string, object>("cursor", cursor)));
                foreach (var id in page["ids"])
                {
                    yield return (long)id;
                }
                cursor = (long)page["next_cursor"];
            }
        }
    }

    public class ListsApi
    {
        internal Tokens Tokens;

        public List[] List(params Func<string, object>[] parameters)
        {
            return Tokens.Call<List[]>("GET", "lists/list", Tokens.Named(parameters));
        }

        public List Create(string name, string mode, string description)
        {
            return Tokens.Call<List>("POST", "lists/create", new Dictionary<string, object> { { "name", name }, { "mode", mode }, { "description", description } });
        }

        public MembersApi Members { get { return new MembersApi { Tokens = Tokens }; } }
    }

    public class MembersApi
    {
        internal Tokens Tokens;

        public List CreateAll(params Func<string, object>[] parameters)
        {
            return Tokens.Call<List>("POST", "lists/members/create_all", Tokens.Named(parameters));
        }
    }

    public class UsersApi
    {
        internal Tokens Tokens;

        public User Show(params Func<string, object>[] parameters)
        {
            return Tokens.Call<User>("GET", "users/show", Tokens.Named(parameters));
        }
    }

    internal static class Request
    {
        internal static string BaseUrl
        {
            get { return Environment.GetEnvironmentVariable("TWITTER_API_URL") ?? "http://127.0.0.1:8791/"; }
        }

        //スタンドインへリクエストを送り、エラー応答は TwitterException にする
        internal static string Send(string method, string path, Dictionary<string, string> oauth, string query)
        {
            var url = BaseUrl + path + (method == "GET" && !string.IsNullOrEmpty(query) ? "?" + query : "");
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            // Only the key and token go into this header, with no oauth_signature, nonce or
            // timestamp, unlike CoreTweet, which signs every request with the consumer and token
            // secrets.
            req.Headers["Authorization"] = "OAuth " + string.Join(", ", oauth.Select(p => p.Key + "=\"" + Uri.EscapeDataString(p.Value ?? "") + "\""));
            if (method == "POST")
            {
                var body = Encoding.UTF8.GetBytes(query ?? "");
                req.ContentType = "application/x-www-form-urlencoded";
                using (var s = req.GetRequestStream())
                {
                    s.Write(body, 0, body.Length);
                }
            }
            try
            {
                using (var res = req.GetResponse())
                using (var r = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
                {
                    return r.ReadToEnd();
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (var r = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                {
                    var body = r.ReadToEnd();
                    var message = body;
                    try
                    {
                        message = (string)JObject.Parse(body)["errors"][0]["message"];
                    }
                    catch (JsonException)
                    {
                    }
                    // This exception carries only the message, while CoreTweet's TwitterException
                    // also exposes the HTTP status and the error list.
                    throw new TwitterException(message);
                }
            }
        }
    }
}
