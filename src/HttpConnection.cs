/*
 * Holds the HTTP settings for every request: InitializeConnection puts the timeout and proxy in
 * static fields, and SendRequest builds each request from them. Parameters are percent-encoded per
 * RFC 3986 and go in the query string for GET, or in a form-encoded body otherwise. The reply body
 * is read as UTF-8 into content and the status code is returned, including for HTTP error replies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

/// <summary>
/// 通信の共通部分 (タイムアウトとプロキシ、リクエストの送信)
/// </summary>
public class HttpConnection
{
	/// <summary>
	/// プロキシの種類
	/// </summary>
	public enum ProxyType
	{
		None,
		IE,
		Specified
	}

	/// <summary>
	/// In milliseconds; stays 20000 until InitializeConnection is called.
	/// </summary>
	private static int timeout = 20000;
	/// <summary>
	/// Null means no proxy; every request shares this value.
	/// </summary>
	private static IWebProxy proxy;

	/// <summary>
	/// 通信の設定を初期化する
	/// </summary>
	/// <param name="timeout">タイムアウト (秒)</param>
	/// <param name="proxyType">プロキシの種類</param>
	/// <param name="proxyAddress">プロキシのアドレス</param>
	/// <param name="proxyPort">プロキシのポート</param>
	/// <param name="proxyUser">プロキシのユーザー名</param>
	/// <param name="proxyPassword">プロキシのパスワード</param>
	public static void InitializeConnection(int timeout, ProxyType proxyType, string proxyAddress, int proxyPort, string proxyUser, string proxyPassword)
	{
		// Seconds become milliseconds: 20 gives 20000.
		HttpConnection.timeout = timeout * 1000;
		switch (proxyType)
		{
			case ProxyType.None:
				proxy = null;
				break;
			case ProxyType.Specified:
				proxy = new WebProxy(proxyAddress, proxyPort);
				proxy.Credentials = new NetworkCredential(proxyUser, proxyPassword);
				break;
			// IE and any other value use the system proxy settings.
			default:
				proxy = WebRequest.GetSystemWebProxy();
				break;
		}
	}

	/// <summary>
	/// RFC 3986 のエンコード (英数字と -._~ 以外は UTF-8 の %XX)
	/// </summary>
	protected static string UrlEncode(string value)
	{
		var sb = new StringBuilder();
		foreach (byte b in Encoding.UTF8.GetBytes(value))
		{
			// Raw UTF-8 bytes are compared, so every byte of a multibyte character is escaped: "é"
			// becomes %C3%A9 and a space becomes %20.
			if (('a' <= b && b <= 'z') || ('A' <= b && b <= 'Z') || ('0' <= b && b <= '9') || b == '-' || b == '.' || b == '_' || b == '~')
				sb.Append((char)b);
			else
				sb.Append('%').Append(b.ToString("X2"));
		}
		return sb.ToString();
	}

	/// <summary>
	/// リクエストを送り、HTTPステイタスコードを返す (本文は content に入る)
	/// </summary>
	protected HttpStatusCode SendRequest(string method, Uri requestUri, Dictionary<string, string> param, ref string content, Dictionary<string, string> headerInfo)
	{
		// Keys and values are both encoded: {status: "a b"} gives "status=a%20b"; a null param
		// gives an empty query.
		string query = param == null ? "" : string.Join("&", param.Select(p => UrlEncode(p.Key) + "=" + UrlEncode(p.Value)));
		if (method == "GET" && query != "")
			requestUri = new Uri(requestUri + "?" + query);

		var request = (HttpWebRequest)WebRequest.Create(requestUri);
		request.Method = method;
		request.Timeout = timeout;
		request.Proxy = proxy;
		if (headerInfo != null)
			foreach (var header in headerInfo)
				request.Headers[header.Key] = header.Value;

		if (method != "GET")
		{
			// ASCII is enough here because the query is already percent-encoded.
			byte[] body = Encoding.ASCII.GetBytes(query);
			request.ContentType = "application/x-www-form-urlencoded";
			using (Stream stream = request.GetRequestStream())
				stream.Write(body, 0, body.Length);
		}

		HttpWebResponse response;
		try
		{
			// Errors with no response, such as a timeout, are not caught by the filter below and
			// still throw to the caller.
			response = (HttpWebResponse)request.GetResponse();
		}
		catch (WebException e) when (e.Response != null)
		{
			// エラーのステイタスコードも本文と一緒に返す
			response = (HttpWebResponse)e.Response;
		}

		using (response)
		using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
		{
			content = reader.ReadToEnd();
			return response.StatusCode;
		}
	}
}
