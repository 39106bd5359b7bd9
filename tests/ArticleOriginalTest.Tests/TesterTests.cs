/*
 * Tests Tester and SearchRepo with all HTTP routed through a local Python script. The static
 * constructor walks up from the output folder to the stubs directory and starts the script with
 * port 0 and a corpus. It reads the chosen port from the script's first output line and makes that
 * the default proxy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using Xunit;

namespace ArticleOriginalTest.Tests
{
	public class TesterTests {
		const string Copied = "秋天的田野一片金黄，农民伯伯（还有他们的孩子）在地里收割稻谷";
		const string Original = "我们今天讨论一种全新编程语言的设计方法与实现细节";

		// Makes the stand-in, on the free port it prints, the proxy of every request.
		static TesterTests() {
			var root = AppContext.BaseDirectory;
			while (!Directory.Exists(Path.Combine(root, "stubs")))
				root = Path.GetDirectoryName(root);
			var stub = Process.Start(new ProcessStartInfo("python3", "stubs/search_engine.py 0 stubs/corpus.txt") { WorkingDirectory = root, RedirectStandardOutput = true });
			AppDomain.CurrentDomain.ProcessExit += delegate { stub.Kill(); };
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", int.Parse(stub.StandardOutput.ReadLine()));
		}

		[Theory]
		[InlineData("Baidu", "www.baidu.com")]
		[InlineData("S360", "www.so.com")]
		[InlineData("Sogou", "www.sogou.com")]
		public void ScoresCopiedPiecesZeroAndOriginalOnesHigh(string engine, string host) {
			var scores = new Dictionary<string, double>();
			double result = new Tester(new SearchRepo(engine, "id=1")) { sentence_interval = 0 }.GetArticleOriginality(Copied + "\r\n" + Original, (index, sentense, score, url, error) => {
				Assert.Contains(host, url);
				scores.Add(sentense, score);
			});
			// The copied sentence is looked up in its unify_chars form, which is the form the
			// callback reports.
			Assert.Equal(0, scores[new Tester(null).unify_chars(Copied)]);
			Assert.True(scores[Original] > 80);
			Assert.Equal(scores.Values.Average(), result);
		}

		[Fact]
		public void SplitArticleCutsUnifiesAndDrops() {
			var article = new string('a', 20) + "\t" + new string('a', 35) + "b\r\n" + new string('c', 15) + "\n（一，二）" + new string('d', 11);
			// The expectation has the tab removed and the 56-character line cut into 38 and 18
			// characters. It also has the 15-character c line dropped and the full-width brackets
			// and comma turned into ASCII.
			Assert.Equal(new[] { new string('a', 38), new string('a', 17) + "b", "(一,二)" + new string('d', 11) }, new Tester(null).SplitArticle(article));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void VerificationRepeatsTheSentenceOnlyWhenItMustVerify(bool mustVerify) {
			var repo = new SearchRepo("Baidu", "");
			var calls = new List<(string sentense, double score, string url, string error)>();
			new Tester(repo) { sentence_interval = 0, mustVerify = mustVerify }.GetArticleOriginality(Original, (index, sentense, score, url, error) => {
				calls.Add((sentense, score, url, error));
				// After the first callback the repo sends id=1, so only a retry, which happens
				// when mustVerify is set, avoids the verify redirect.
				repo.cookies = "id=1";
			});
			Assert.Equal((Original, -1.0), (calls[0].sentense, calls[0].score));
			Assert.Contains("www.baidu.com/s?wd=", calls[0].url);
			Assert.Contains("http://www.baidu.com/verify", calls[0].error);
			Assert.Equal(mustVerify ? 2 : 1, calls.Count);
			if (mustVerify)
				Assert.Equal((Original, ""), (calls[1].sentense, calls[1].error));
		}

		[Fact]
		public void AnEngineThatCannotBeReachedIsReported() {
			var proxy = WebRequest.DefaultWebProxy;
			// Nothing is expected to listen on port 1, so the request fails and the score is -1.
			// The finally block restores the proxy for the other tests.
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", 1);
			double result = 0;
			try {
				new Tester(new SearchRepo("Baidu", "id=1")) { mustVerify = false }.GetScore(new[] { Original }, (index, sentense, score, url, error) => result = score);
			} finally {
				WebRequest.DefaultWebProxy = proxy;
			}
			Assert.Equal(-1, result);
		}
	}
}
