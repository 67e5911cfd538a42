/*
 * Signs HTTP requests with OAuth 1.0a (HMAC-SHA1) and passes them to SendRequest with an
 * Authorization header. Initialize must run first, because every signature uses the stored
 * consumer key and secret. Authenticate runs the xAuth exchange: it signs a POST without a token
 * and reads the reply's token, secret and screen name into the shared fields. GetContent then
 * signs ordinary calls with whatever token those fields hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// OAuthでTwitterと通信する
/// </summary>
public class TwitterConnectionOAuth : HttpConnection, IHttpConnection
{
	/// <summary>
	/// APIのルート (環境変数 TWITTER_API_ROOT で変えられる)
	/// </summary>
	public static readonly string ApiRoot = Environment.GetEnvironmentVariable("TWITTER_API_ROOT") ?? "https://api.twitter.com/";

	/// <summary>
	/// Set only by Initialize; the consumer pair is used for every signature, including the
	/// token-less xAuth request.
	/// </summary>
	private string consumerKey;
	private string consumerSecret;
	/// <summary>
	/// Overwritten by a successful Authenticate; GetContent signs with whatever is here at call
	/// time.
	/// </summary>
	private string accessToken;
	private string accessTokenSecret;
	private string authUsername;

	/// <summary>
	/// コンシューマーキーとアクセストークンを設定する
	/// </summary>
	public void Initialize(string consumerKey, string consumerSecret, string accessToken, string accessTokenSecret, string username)
	{
		this.consumerKey = consumerKey;
		this.consumerSecret = consumerSecret;
		this.accessToken = accessToken;
		this.accessTokenSecret = accessTokenSecret;
		this.authUsername = username;
	}

	public string AccessToken
	{
		get { return accessToken; }
	}

	public string AccessTokenSecret
	{
		get { return accessTokenSecret; }
	}

	public string AuthUsername
	{
		get { return authUsername; }
	}

	public HttpStatusCode GetContent(string method, Uri requestUri, Dictionary<string, string> param, ref string content, Dictionary<string, string> headerInfo)
	{
		// An empty or null token here makes SendSigned leave out oauth_token, so the request goes
		// out signed by the consumer key alone.
		return SendSigned(method, requestUri, param, accessToken, accessTokenSecret, ref content, headerInfo);
	}

	/// <summary>
	/// xAuthでアクセストークンを取得する
	/// </summary>
	public bool Authenticate(string url, string username, string password)
	{
		// A null or empty username fails at once, with no request sent.
		if (string.IsNullOrEmpty(username))
			return false;

		var param = new Dictionary<string, string>
		{
			{ "x_auth_mode", "client_auth" },
			{ "x_auth_username", username },
			{ "x_auth_password", password }
		};
		string content = "";
		// Passing no token or secret signs with the key "consumerSecret&", as xAuth requires
		// before any token exists.
		if (SendSigned("POST", new Uri(url), param, null, null, ref content, null) != HttpStatusCode.OK)
			return false;

		// The reply is form-encoded; each pair is split at its first '=', and '+' becomes a space
		// before unescaping, so "a+b%21" reads as "a b!".
		var result = content.Split('&').Select(p => p.Split(new[] { '=' }, 2))
			.ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1].Replace('+', ' ')));
		// A reply missing any of these three keys makes the indexer throw KeyNotFoundException
		// instead of returning false.
		accessToken = result["oauth_token"];
		accessTokenSecret = result["oauth_token_secret"];
		authUsername = result["screen_name"];
		return true;
	}

	/// <summary>
	/// OAuth 1.0a (HMAC-SHA1) で署名して送る
	/// </summary>
	private HttpStatusCode SendSigned(string method, Uri requestUri, Dictionary<string, string> param, string token, string tokenSecret, ref string content, Dictionary<string, string> headerInfo)
	{
		// The nonce is a GUID as 32 hex digits; the timestamp is whole seconds since 1970-01-01
		// UTC.
		var oauth = new Dictionary<string, string>
		{
			{ "oauth_consumer_key", consumerKey },
			{ "oauth_nonce", Guid.NewGuid().ToString("N") },
			{ "oauth_signature_method", "HMAC-SHA1" },
			{ "oauth_timestamp", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString() },
			{ "oauth_version", "1.0" }
		};
		if (!string.IsNullOrEmpty(token))
			oauth.Add("oauth_token", token);

		// RFC 5849 の署名対象文字列
		var pairs = oauth.Concat(param ?? new Dictionary<string, string>())
			.Select(p => new { Key = UrlEncode(p.Key), Value = UrlEncode(p.Value) })
			.OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal);
		// GetLeftPart(Path) drops any query string, so only values in param enter the signature;
		// the pairs are sorted by encoded key, then encoded value, with ordinal comparison.
		string baseString = method + "&" + UrlEncode(requestUri.GetLeftPart(UriPartial.Path)) + "&"
			+ UrlEncode(string.Join("&", pairs.Select(p => p.Key + "=" + p.Value)));
		// The signing key is the encoded consumer secret, '&', then the encoded token secret, or
		// nothing after '&' when it is null.
		using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(UrlEncode(consumerSecret) + "&" + UrlEncode(tokenSecret ?? ""))))
			oauth.Add("oauth_signature", Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString))));

		// Copies the caller's headers so their dictionary is left unchanged; any Authorization
		// entry they passed is replaced.
		var headers = new Dictionary<string, string>(headerInfo ?? new Dictionary<string, string>());
		// The header carries only the oauth_* values, signature included, while param travels
		// separately through SendRequest.
		headers["Authorization"] = "OAuth " + string.Join(", ", oauth.Select(p => UrlEncode(p.Key) + "=\"" + UrlEncode(p.Value) + "\""));
		return SendRequest(method, requestUri, param, ref content, headers);
	}
}
