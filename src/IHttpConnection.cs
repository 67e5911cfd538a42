using System;
using System.Collections.Generic;
using System.Net;

/// <summary>
/// Implementations return the HTTP status as the result and hand the response body back through
/// content, which the caller passes by ref.
/// </summary>
public interface IHttpConnection
{
	/// <summary>
	/// 指定したUrlからコンテンツを取得する
	/// </summary>
	/// <param name="method">method</param>
	/// <param name="requestUri">Uri</param>
	/// <param name="param">param</param>
	/// <param name="content">取得してきたコンテンツの変数</param>
	/// <param name="headerInfo">header</param>
	/// <returns>HTTPステイタスコード</returns>
	HttpStatusCode GetContent(string method, Uri requestUri, Dictionary<string, string> param, ref string content, Dictionary<string, string> headerInfo);

	/// <summary>
	/// Basic認証を利用する
	/// </summary>
	/// <param name="url">対象URL</param>
	/// <param name="username">ユーザー名。nullの場合は認証しない</param>
	/// <param name="password">パスワード</param>
	/// <returns>認証に成功した場合は<code>true</code></returns>
	bool Authenticate(string url, string username, string password);

	/// <summary>
	/// 認証したことのあるユーザー名を返す
	/// 認証したことがない場合はnullを返す
	/// </summary>
	string AuthUsername { get; }
}
