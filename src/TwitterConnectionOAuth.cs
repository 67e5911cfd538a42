using System;

/// <summary>
/// OAuthでTwitterと通信する
/// </summary>
public class TwitterConnectionOAuth
{
	private string consumerKey;
	private string consumerSecret;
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
}
