using System;
using System.Net;

/// <summary>
/// 通信の共通部分 (タイムアウトとプロキシ)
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

	private static int timeout = 20000;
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
			default:
				proxy = WebRequest.GetSystemWebProxy();
				break;
		}
	}
}
