/*
 * Pairs a keyword with the template MakeTweet uses when the keyword matches.
 */
namespace Belvetra.りすにんぐついったー
{
	/// <summary>
	/// 曲名・アーティスト・アルバムにキーワードを含むときに使うテンプレート
	/// </summary>
	public class ConditionItem
	{
		public string keyword;
		public string template;
	}
}
