namespace WindowsFormsApplication1
{
	partial class Form1
	{
		private void InitializeComponent()
		{
			this.textArticle = new System.Windows.Forms.TextBox();
			this.comboEngine = new System.Windows.Forms.ComboBox();
			this.textCookies = new System.Windows.Forms.TextBox();
			this.numericInterval = new System.Windows.Forms.NumericUpDown();
			this.buttonStart = new System.Windows.Forms.Button();
			this.buttonContinue = new System.Windows.Forms.Button();
			this.listResults = new System.Windows.Forms.ListBox();
			this.labelScore = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.textArticle.Location = new System.Drawing.Point(12, 12);
			this.textArticle.Multiline = true;
			this.textArticle.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textArticle.Size = new System.Drawing.Size(576, 150);
			this.comboEngine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboEngine.Items.AddRange(new object[] {
			"Baidu",
			"S360",
			"Sogou"});
			this.comboEngine.Location = new System.Drawing.Point(12, 170);
			this.comboEngine.Size = new System.Drawing.Size(80, 21);
			this.comboEngine.SelectedIndexChanged += new System.EventHandler(this.comboEngine_SelectedIndexChanged);
			this.textCookies.Location = new System.Drawing.Point(100, 170);
			this.textCookies.Size = new System.Drawing.Size(300, 20);
			this.textCookies.TextChanged += new System.EventHandler(this.textCookies_TextChanged);
			this.numericInterval.Location = new System.Drawing.Point(408, 170);
			this.numericInterval.Size = new System.Drawing.Size(50, 20);
			this.buttonStart.Location = new System.Drawing.Point(466, 168);
			this.buttonStart.Size = new System.Drawing.Size(58, 23);
			this.buttonStart.Text = "Start";
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			this.buttonContinue.Enabled = false;
			this.buttonContinue.Location = new System.Drawing.Point(530, 168);
			this.buttonContinue.Size = new System.Drawing.Size(58, 23);
			this.buttonContinue.Text = "Continue";
			this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
			this.listResults.HorizontalScrollbar = true;
			this.listResults.Location = new System.Drawing.Point(12, 200);
			this.listResults.Size = new System.Drawing.Size(576, 225);
			this.labelScore.Location = new System.Drawing.Point(12, 435);
			this.ClientSize = new System.Drawing.Size(600, 460);
			this.Controls.Add(this.textArticle);
			this.Controls.Add(this.comboEngine);
			this.Controls.Add(this.textCookies);
			this.Controls.Add(this.numericInterval);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.buttonContinue);
			this.Controls.Add(this.listResults);
			this.Controls.Add(this.labelScore);
			this.Text = "Article originality";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox textArticle;
		private System.Windows.Forms.ComboBox comboEngine;
		private System.Windows.Forms.TextBox textCookies;
		private System.Windows.Forms.NumericUpDown numericInterval;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.Button buttonContinue;
		private System.Windows.Forms.ListBox listResults;
		private System.Windows.Forms.Label labelScore;
	}
}
