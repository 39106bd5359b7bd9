/*
 * Runs an article originality check on a worker thread and lets the user resume after the engine
 * asks for verification. Cookies are stored per engine in Settings under the engine name plus
 * "Cookies". They are loaded when the engine changes and written back as the text changes.
 * Per-sentence results and the final score reach the UI thread through BeginInvoke.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ArticleOriginalTest;
using WindowsFormsApplication1.Properties;

namespace WindowsFormsApplication1
{
	public partial class Form1 : Form {
		Tester tester;

		public Form1() {
			InitializeComponent();
			numericInterval.Value = Settings.Default.SentenceInterval;
			// Setting the index raises SelectedIndexChanged, which loads the first engine's
			// cookies into the text box.
			comboEngine.SelectedIndex = 0;
		}

		void comboEngine_SelectedIndexChanged(object sender, EventArgs e) {
			textCookies.Text = (string)Settings.Default[comboEngine.Text + "Cookies"];
		}

		void textCookies_TextChanged(object sender, EventArgs e) {
			Settings.Default[comboEngine.Text + "Cookies"] = textCookies.Text;
		}

		void buttonStart_Click(object sender, EventArgs e) {
			Settings.Default.SentenceInterval = (int)numericInterval.Value;
			Settings.Default.Save();
			// tester is created anew on each Start, so Continue only affects the latest run.
			tester = new Tester(new SearchRepo(comboEngine.Text, textCookies.Text)) { sentence_interval = (int)numericInterval.Value };
			string article = textArticle.Text;
			buttonStart.Enabled = false;
			buttonContinue.Enabled = true;
			listResults.Items.Clear();
			new Thread(() => {
				double score = tester.GetArticleOriginality(article, OnSentenseDone);
				BeginInvoke((MethodInvoker)delegate {
					labelScore.Text = "Originality: " + score.ToString("0.0");
					buttonStart.Enabled = true;
					buttonContinue.Enabled = false;
				});
			}) { IsBackground = true }.Start();
		}

		// On the worker thread; -1 means the engine wants verification, so the run holds.
		void OnSentenseDone(int index, string sentense, double score, string url, string error) {
			if (score == -1)
				tester.hold = true;
			BeginInvoke((MethodInvoker)delegate {
				listResults.Items.Add(string.Join("  ", index, score.ToString("0.0"), sentense, url, error));
			});
		}

		void buttonContinue_Click(object sender, EventArgs e) {
			// The edited cookies go straight into the running repo before hold is cleared.
			tester.repo.cookies = textCookies.Text;
			Settings.Default.Save();
			tester.hold = false;
		}
	}
}
