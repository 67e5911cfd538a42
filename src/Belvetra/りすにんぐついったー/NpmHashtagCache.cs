namespace Belvetra.りすにんぐついったー
{
	/// <summary>
	/// 設定ファイルに保存されるハッシュタグのキャッシュ
	/// </summary>
	public class NpmHashtagCache
	{
	}
}
