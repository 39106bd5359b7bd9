/*
 * Estimates how original an article is by cutting it into short pieces, querying each piece
 * through the search repository and turning length gaps against returned snippets into a score.
 * GetArticleOriginality splits and shuffles the text. GetScore then pauses between queries, calls
 * GetStatementDis for each piece and reports every outcome through the callback. The result is the
 * average piece score.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace ArticleOriginalTest
{
	public class SentenseScore{
		public string sentense;
		public double score;
	}
	public class Tester {
		/// <summary>
		/// Maximum length of each piece SplitArticle cuts from a line.
		/// </summary>
		int char_limit = 38;
		/// <summary>
		/// Pieces shorter than this are dropped when splitting and skipped when scoring.
		/// </summary>
		int ignore_chars_len = 15;
		int ignore_em_chars_len = 5;
		public int sentence_interval = 5;
		public bool mustVerify = true;
		public SearchRepo repo;
		/// <summary>
		/// While true, a failed query keeps waiting before the same piece is retried.
		/// </summary>
		public bool hold;
		public string originalText;

		public delegate void SentenseDoneDelegate(int index, string sentense, double score,string url, string error);
		readonly Regex regNewLine;
		public Tester(SearchRepo repo0) {
			regNewLine = new Regex("[\\r\\n]+", RegexOptions.Compiled | RegexOptions.IgnoreCase);
			repo = repo0;
		}
		public double GetArticleOriginality(string text, SentenseDoneDelegate onSentenseDone) {
			var sentenses = SplitArticle(text);

			var rnd = new Random();
			//break order
			// Shuffled so that pieces are queried out of article order.
			sentenses = sentenses.OrderBy(x => rnd.Next()).ToArray();

			return GetScore(sentenses, onSentenseDone);
		}


		public double GetScore(string[] sentenses, SentenseDoneDelegate onSentenseDone) {
			var scores = new List<double>();
			for (int si = 0; si < sentenses.Length; si++) {
				string sentense = sentenses[si];
				string trim_sentense = sentense.Trim();
				//ignore short sentenses
				if (trim_sentense.Length < this.ignore_chars_len)
					continue;
				string url = "";
				int distance = 0;
				try {
					
						if (si != 0) {
							var rnd = new Random();
							// Delay in seconds ranges from interval-1 to interval+2, so the
							// default 5 gives 4 to 7.
							int t = rnd.Next(-1, 3) + sentence_interval;
							t = Math.Max(0, t);
							if (sentence_interval == 0)
								t = 0;
							Thread.Sleep(t * 1000);
						}
						distance = GetStatementDis(trim_sentense, ref url);
					
				} catch (Exception ex) {
					Console.WriteLine("Error: GetStatementDis: " + ex);

					// A failure is reported with score -1 and the repo's current URL.
					onSentenseDone(si, trim_sentense, -1, repo.url.ToString(),ex.Message );
					if (!mustVerify)
						continue;
					Thread.Sleep(3000);
					while (hold)
						Thread.Sleep(1000);
					// Stepping back makes the loop retry the same piece after the pause.
					si--;
					if (!mustVerify)
						si++;
					continue;
				}
				var score = 100.0 * distance / trim_sentense.Length;
				
				onSentenseDone(si, trim_sentense, score, url,"");
				scores.Add(score);
			}
			// With no scored pieces this divides 0.0 by 0 and yields NaN.
			return scores.Sum() / scores.Count();
		}

		/// <summary>
		/// Per result group, distance is how far the piece outlengths a snippet, floored at 0, and
		/// an empty group counts as the full length. A 30-char piece with snippets of 20 and 28
		/// chars gives 10 and 2, so 2.
		/// </summary>
		public int GetStatementDis(string sentense, ref string url) {
			var result = this.repo.Search(sentense);
			url = repo.url.ToString();
			var sentense_dis_list = new List<int>();
			for (int n = 0; n < result.Count; n++) {
				var src_list = result[n];
				var dis_list = new List<int>();
				int temp_min = 0;
				foreach (var src in src_list) {
					string s = unify_chars(src);
					int dis = sentense.Length - s.Length;
					if (dis < 0)
						dis = 0;
					dis_list.Add(dis);
				}
				if (dis_list.Count > 1)
					temp_min = dis_list.Min();
				else if (dis_list.Count == 1)
					temp_min = dis_list[0];
				else //no finded at all
					temp_min = sentense.Length;
				sentense_dis_list.Add(temp_min);
			}

			int min=0;
			if(sentense_dis_list.Count>0)
				min= sentense_dis_list.Min();
			else 
				min= sentense.Length;

			// The smallest group distance is scaled by 0.92 and the repo's rate, then truncated.
			return (int)(min * 0.92 * this.repo.rate);
		}

		public string unify_chars(string text) {
			// Maps full-width comma and parentheses to ASCII so lengths compare like for like.
			return text.Replace('，',',').Replace('（', '(').Replace('）', ')');
		}
		public string[] SplitArticle(string originalText)
		{
			var sentences = new List<string>();
			string text = originalText.Replace("\t", "");
			string[] ss = regNewLine.Split(text);
			foreach (string s in ss)
			{
				for (int n = 0; n < s.Length; n += char_limit)
				{
					int len = char_limit;
					// For a 50-char line the pieces start at 0 and 38, with lengths 38 and 12.
					if (n + char_limit > s.Length)
						len = s.Length - n;
					string temp = s.Substring(n, len).Trim();
					temp = unify_chars(temp);
					if (temp.Length > ignore_chars_len)
					{
						sentences.Add(temp);
					}
				}
			}
			return sentences.ToArray();
		}


	}
}
