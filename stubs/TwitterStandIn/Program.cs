// Twitter API 1.1 のスタンドイン (スタブ)
// Twitter には接続できないため、CoreTweet の代替ライブラリ (stubs/CoreTweet) が呼ぶ API を HttpListener で提供する。
// 状態はメモリ上に持ち、起動時に隣の TwitterData.json から読み込む。OAuth は PIN を表示するだけの簡易な認証。
// 起動: mono TwitterStandIn.exe [ポート番号 (既定 8791)]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace TwitterStandIn
{
    class Program
    {
        private static JObject data;
        private static string baseUrl;
        private static byte[] blankPng;
        private static Random random = new Random();
        //リクエストトークン → { コンシューマーキー, PIN }
        private static Dictionary<string, string[]> requestTokens = new Dictionary<string, string[]>();
        //アクセストークン → { コンシューマーキー, シークレット, ユーザーID }
        private static Dictionary<string, string[]> accessTokens = new Dictionary<string, string[]>();

        static void Main(string[] args)
        {
            baseUrl = "http://127.0.0.1:" + (args.Length > 0 ? args[0] : "8791") + "/";
            data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TwitterData.json")));

            //プロフィール画像の代わりの空白のPNG
            using (var bitmap = new Bitmap(48, 48))
            using (var stream = new MemoryStream())
            {
                Graphics.FromImage(bitmap).Clear(Color.WhiteSmoke);
                bitmap.Save(stream, ImageFormat.Png);
                blankPng = stream.ToArray();
            }

            var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            Console.WriteLine("Twitter スタンドイン: " + baseUrl);
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    context.Response.Abort();
                }
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            var parameters = ParseForm(request.Url.Query.TrimStart('?') + "&" + body);
            var oauth = Regex.Matches(request.Headers["Authorization"] ?? "", "(\\w+)=\"([^\"]*)\"").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => Uri.UnescapeDataString(m.Groups[2].Value));
            string consumerKey, token;
            oauth.TryGetValue("oauth_consumer_key", out consumerKey);
            oauth.TryGetValue("oauth_token", out token);
            Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery + " " + body);

            if (path.StartsWith("/profile_images/") && path.EndsWith(".png"))
            {
                Reply(context, 200, blankPng, "image/png");
            }
            else if (path == "/oauth/request_token")
            {
                // Only checks that some consumer key was sent; no OAuth signature is verified,
                // unlike Twitter, which rejects requests whose signature does not match.
                if (string.IsNullOrEmpty(consumerKey))
                {
                    Reply(context, 401, Error(32, "Could not authenticate you."));
                    return;
                }
                var requestToken = NewToken();
                requestTokens[requestToken] = new[] { consumerKey, random.Next(1000000, 10000000).ToString() };
                Reply(context, 200, "oauth_token=" + requestToken + "&oauth_token_secret=" + NewToken() + "&oauth_callback_confirmed=true", "text/plain");
            }
            else if (path == "/oauth/authorize")
            {
                string[] entry;
                if (!parameters.TryGetValue("oauth_token", out token) || !requestTokens.TryGetValue(token, out entry))
                {
                    Reply(context, 404, "<html><body><p>このページは存在しません。</p></body></html>", "text/html; charset=utf-8");
                    return;
                }
                // Approves at once as the user whose id is the data's account value, with no
                // sign-in or approve page as on Twitter.
                var account = FindUser((string)data["account"]);
                Reply(context, 200, "<html><body><p>@" + account["screen_name"] + " として連携を許可しました。</p><p>PIN: <code id=\"pin\">" + entry[1] + "</code></p></body></html>", "text/html; charset=utf-8");
            }
            else if (path == "/oauth/access_token")
            {
                string[] entry;
                string verifier;
                oauth.TryGetValue("oauth_verifier", out verifier);
                if (token == null || !requestTokens.TryGetValue(token, out entry) || entry[0] != consumerKey || entry[1] != verifier)
                {
                    Reply(context, 401, Error(32, "Could not authenticate you."));
                    return;
                }
                requestTokens.Remove(token);
                var account = FindUser((string)data["account"]);
                var accessToken = account["id"] + "-" + NewToken();
                accessTokens[accessToken] = new[] { consumerKey, NewToken(), (string)account["id"] };
                Reply(context, 200, "oauth_token=" + accessToken + "&oauth_token_secret=" + accessTokens[accessToken][1] + "&user_id=" + account["id"] + "&screen_name=" + account["screen_name"], "text/plain");
            }
            else if (path.StartsWith("/1.1/") && path.EndsWith(".json"))
            {
                //発行したアクセストークンを、発行先のコンシューマーキーで使った場合だけ受け付ける
                string[] entry;
                // As at the request token, the signature is not checked, only the token and the
                // key it was issued to.
                if (token == null || !accessTokens.TryGetValue(token, out entry) || entry[0] != consumerKey)
                {
                    Reply(context, 401, Error(89, "Invalid or expired token."));
                    return;
                }
                var me = FindUser(entry[2]);
                var status = 200;
                var result = Api(path.Substring(5, path.Length - 10), me, parameters, ref status);
                Reply(context, status, result.ToString());
            }
            else
            {
                Reply(context, 404, Error(34, "Sorry, that page does not exist."));
            }
        }

        private static JToken Api(string name, JObject me, Dictionary<string, string> parameters, ref int status)
        {
            var lists = (JArray)data["lists"];
            var user = parameters.ContainsKey("user_id") || parameters.ContainsKey("screen_name") ? FindUser(parameters) : me;
            switch (name)
            {
                case "account/verify_credentials":
                    return UserJson(me);
                case "statuses/home_timeline":
                    // Every stored status comes back and count, since_id and max_id are ignored,
                    // unlike Twitter, which returns 20 by default.
                    return data["statuses"];
                case "friends/ids":
                case "followers/ids":
                    {
                        //カーソルは次に返すIDの位置、最後のページでは0
                        var ids = ((JArray)user[name.Split('/')[0]]).Select(id => (long)id).ToList();
                        // Example: 12 ids with count 5 give cursor -1 → start 0, next 5; then
                        // start 5, next 10; then start 10, and 15 is not below 12, so next is 0,
                        // whereas Twitter's cursors are opaque values.
                        var start = parameters.ContainsKey("cursor") && parameters["cursor"] != "-1" ? int.Parse(parameters["cursor"]) : 0;
                        var count = parameters.ContainsKey("count") ? int.Parse(parameters["count"]) : 5000;
                        var next = start + count < ids.Count ? start + count : 0;
                        return new JObject { { "ids", new JArray(ids.Skip(start).Take(count)) }, { "next_cursor", next }, { "previous_cursor", 0 } };
                    }
                case "lists/list":
                    {
                        //所有するリストは作られた順、reverse=true なら所有するリストが先
                        var owned = lists.Where(l => (long)l["owner"] == (long)user["id"]);
                        var subscribed = lists.Where(l => l["subscribers"].Any(id => (long)id == (long)user["id"]));
                        var result = parameters.ContainsKey("reverse") && parameters["reverse"] == "true" ? owned.Concat(subscribed) : subscribed.Concat(owned);
                        return new JArray(result.Select(ListJson));
                    }
                case "lists/create":
                    {
                        //スラッグは名前から作り、同じ所有者の中で重複しないようにする
                        var baseSlug = Regex.Replace(parameters["name"].ToLowerInvariant(), "[^a-z0-9_]+", "-").Trim('-');
                        baseSlug = baseSlug == "" ? "list" : baseSlug;
                        var slug = baseSlug;
                        for (var n = 2; lists.Any(l => (long)l["owner"] == (long)me["id"] && (string)l["slug"] == slug); n++)
                        {
                            slug = baseSlug + "-" + n;
                        }
                        string mode, description;
                        var list = new JObject
                        {
                            { "id", lists.Max(l => (long)l["id"]) + 1 }, { "name", parameters["name"] }, { "slug", slug },
                            { "mode", parameters.TryGetValue("mode", out mode) && mode == "private" ? "private" : "public" },
                            { "description", parameters.TryGetValue("description", out description) ? description : "" },
                            { "owner", me["id"] }, { "members", new JArray() }, { "subscribers", new JArray() }
                        };
                        lists.Add(list);
                        return ListJson(list);
                    }
                case "lists/members/create_all":
                    {
                        // Only slug plus owner_id finds a list here, though Twitter also accepts
                        // list_id or owner_screen_name.
                        var list = lists.FirstOrDefault(l => parameters.ContainsKey("slug") && (string)l["slug"] == parameters["slug"] && parameters.ContainsKey("owner_id") && (string)l["owner"] == parameters["owner_id"]);
                        if (list == null)
                        {
                            status = 404;
                            return Error(34, "Sorry, that page does not exist.");
                        }
                        // Members are taken only from screen_name; user_id is ignored, though
                        // Twitter accepts either.
                        var names = parameters.ContainsKey("screen_name") ? parameters["screen_name"].Split(',').Where(s => s != "").ToList() : new List<string>();
                        if (names.Count == 0)
                        {
                            status = 400;
                            return Error(38, "screen_name parameter is missing.");
                        }
                        if (names.Count > 100)
                        {
                            status = 400;
                            return Error(44, "Too many users: at most 100 per request.");
                        }
                        //知らないスクリーンネームは飛ばす
                        foreach (var found in names.Select(s => FindUser(new Dictionary<string, string> { { "screen_name", s } })).Where(u => u != null))
                        {
                            if (!list["members"].Any(id => (long)id == (long)found["id"]))
                            {
                                ((JArray)list["members"]).Add(found["id"]);
                            }
                        }
                        return ListJson(list);
                    }
                case "users/show":
                    if (user == null)
                    {
                        status = 404;
                        return Error(50, "User not found.");
                    }
                    return UserJson(user);
            }
            status = 404;
            return Error(34, "Sorry, that page does not exist.");
        }

        private static JObject FindUser(string userId)
        {
            return FindUser(new Dictionary<string, string> { { "user_id", userId } });
        }

        private static JObject FindUser(Dictionary<string, string> parameters)
        {
            return data["users"].Cast<JObject>().FirstOrDefault(u => parameters.ContainsKey("user_id")
                ? (string)u["id"] == parameters["user_id"]
                : string.Equals((string)u["screen_name"], parameters["screen_name"], StringComparison.OrdinalIgnoreCase));
        }

        private static JObject UserJson(JObject user)
        {
            return new JObject
            {
                { "id", user["id"] }, { "id_str", (string)user["id"] }, { "name", user["name"] }, { "screen_name", user["screen_name"] },
                { "description", user["description"] }, { "profile_image_url", baseUrl + "profile_images/" + user["id"] + "/icon_normal.png" }
            };
        }

        private static JObject ListJson(JToken list)
        {
            var owner = FindUser((string)list["owner"]);
            return new JObject
            {
                { "id", list["id"] }, { "id_str", (string)list["id"] }, { "name", list["name"] }, { "slug", list["slug"] },
                { "full_name", "@" + owner["screen_name"] + "/" + list["slug"] }, { "mode", list["mode"] }, { "description", list["description"] },
                { "member_count", list["members"].Count() }, { "subscriber_count", list["subscribers"].Count() }, { "user", UserJson(owner) }
            };
        }

        private static JObject Error(int code, string message)
        {
            return new JObject { { "errors", new JArray { new JObject { { "code", code }, { "message", message } } } } };
        }

        private static Dictionary<string, string> ParseForm(string form)
        {
            var result = new Dictionary<string, string>();
            foreach (var pair in form.Split('&').Where(p => p != "").Select(p => p.Split(new[] { '=' }, 2)))
            {
                result[Uri.UnescapeDataString(pair[0])] = pair.Length > 1 ? Uri.UnescapeDataString(pair[1].Replace('+', ' ')) : "";
            }
            return result;
        }

        private static string NewToken()
        {
            return Guid.NewGuid().ToString("N");
        }

        private static void Reply(HttpListenerContext context, int status, JObject json)
        {
            Reply(context, status, json.ToString());
        }

        private static void Reply(HttpListenerContext context, int status, string text, string contentType = "application/json; charset=utf-8")
        {
            Reply(context, status, Encoding.UTF8.GetBytes(text), contentType);
        }

        private static void Reply(HttpListenerContext context, int status, byte[] content, string contentType)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = content.Length;
            context.Response.OutputStream.Write(content, 0, content.Length);
            context.Response.Close();
        }
    }
}
