/*
 * A two-tab search and replace dialog that turns button presses into typed events carrying the
 * search text, the replacement text and a column name, for whatever code subscribes. The two
 * search text boxes mirror each other, and so do the two column combo boxes, through their change
 * handlers. All seven action buttons are enabled only while the shared search text is non-empty.
 * Each button handler calls a public Fire method, which drops empty search text, fills the
 * matching EventArgs and hands it to a protected virtual On method that raises the event.
 * Candidate must be set to fill the column lists before Column can select anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace KittingTool{
	/// <summary>
	/// 検索ダイアログの表示と置換、検索のイベントハンドラを設定できる
	/// </summary>
	public class SearchDialog : System.Windows.Forms.Form
	{
		#region EventArgs -----------------------------------
		/// <summary>
		/// 前を検索ボタンを押したイベント引数。検索したい文章と対象カラムを渡す。
		/// </summary>
		public class PrevSearchEventArgs : EventArgs
		{
			/// <summary>検索したい文字列を設定できる。</summary>
			public string SearchString;
			/// <summary>対象となるカラム文字列（現行は「すべて」か「対象カラム」）を返す。</summary>
			public string ColumnString;
		}
		/// <summary>
		/// 次を検索ボタンを押したイベント引数。検索したい文章と対象カラムを渡す。
		/// </summary>
		public class NextSearchEventArgs : EventArgs
		{
			/// <summary>検索したい文字列を設定できる。</summary>
			public string SearchString;
			/// <summary>対象となるカラム文字列（現行は「すべて」か「対象カラム」）を返す。</summary>
			public string ColumnString;
		}
		/// <summary>
		/// すべて選択ボタンを押したイベント引数。検索したい文章と対象カラムを渡す。
		/// </summary>
		public class SearchAllEventArgs : EventArgs
		{
			/// <summary>検索したい文字列を設定できる。</summary>
			public string SearchString;
			/// <summary>対象となるカラム文字列（現行は「すべて」か「対象カラム」）を返す。</summary>
			public string ColumnString;
		}
		/// <summary>
		/// 置換ボタンを押したイベント引数。検索したい文章、置換したい文章と対象カラムを渡す。
		/// </summary>
		public class ReplaceEventArgs : EventArgs
		{
			/// <summary>検索したい文字列を設定できる。</summary>
			public string SearchString;
			/// <summary>置換したい文字列を設定できる。</summary>
			public string ReplaceString;
			/// <summary>対象となるカラム文字列（現行は「すべて」か「対象カラム」）を返す。</summary>
			public string ColumnString;
		}
		/// <summary>
		/// すべて置換ボタンを押したイベント引数。検索したい文章、置換したい文章と対象カラムを渡す。
		/// </summary>
		public class ReplaceAllEventArgs : EventArgs
		{
			/// <summary>検索したい文字列を設定できる。</summary>
			public string SearchString;
			/// <summary>置換したい文字列を設定できる。</summary>
			public string ReplaceString;
			/// <summary>対象となるカラム文字列（現行は「すべて」か「対象カラム」）を返す。</summary>
			public string ColumnString;
		}
		#endregion EventArgs -----------------------------------
		#region EventHandler -----------------------------------
		/// <summary>
		/// 前を検索ボタンを押したデリゲート。検索したい文章と対象カラムを渡す。
		/// </summary>
		public delegate void PrevSearchEventHandler(object sender, PrevSearchEventArgs e);
		/// <summary>
		/// 次を検索ボタンを押したデリゲート。検索したい文章と対象カラムを渡す。
		/// </summary>
		public delegate void NextSearchEventHandler(object sender, NextSearchEventArgs e);
		/// <summary>
		/// すべて選択ボタンを押したデリゲート。検索したい文章と対象カラムを渡す。
		/// </summary>
		public delegate void SearchAllEventHandler(object sender, SearchAllEventArgs e);
		/// <summary>
		/// 置換ボタンを押したデリゲート。検索したい文章、置換したい文章と対象カラムを渡す。
		/// </summary>
		public delegate void ReplaceEventHandler(object sender, ReplaceEventArgs e);
		/// <summary>
		/// すべて置換ボタンを押したデリゲート。検索したい文章、置換したい文章と対象カラムを渡す。
		/// </summary>
		public delegate void ReplaceAllEventHandler(object sender, ReplaceAllEventArgs e);
		#endregion EventHandler -----------------------------------
		#region Variable -----------------------------------
		/// <summary>必要なデザイナ変数です。</summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabSearchControl;
		private System.Windows.Forms.TabPage tabSearchPage;
		private System.Windows.Forms.TabPage tabReplacePage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbSearchText;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbSearchText2;
		/// <summary>
		/// Closes the dialog; it is also the form's CancelButton, so Escape presses it, and its
		/// DialogResult of OK is what ShowDialog reports.
		/// </summary>
		private System.Windows.Forms.Button btnEndSerach;
		private System.Windows.Forms.TextBox tbReplaceText;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnNextSerach;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Kept at the same SelectedIndex as cbReplaceColumn by the two SelectedIndexChanged
		/// handlers, so either list can stand for the chosen column.
		/// </summary>
		private System.Windows.Forms.ComboBox cbSearchColumn;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cbReplaceColumn;
		private System.Windows.Forms.Button btnPrevReplace;
		private System.Windows.Forms.Button btnReplace;
		private System.Windows.Forms.Button btnPrevSearch;
		private System.Windows.Forms.Button btnAllReplace;
		private System.Windows.Forms.Button btnAllSelectSearch;
		private System.Windows.Forms.Button btnNextSearch;
		private System.Windows.Forms.Button btnNextReplace;
		//検索置換処理モード（true 正常系処理　false 異常系処理 とことん検索）
		private bool m_bMode = false;
		#endregion Variable -----------------------------------
		#region DELEGATE-Event -----------------------------------
		/// <summary>
		/// 前を検索ボタンを押したイベントを定義。검색하고 싶은 문장과 대상칼럼을 전달한다.
		/// </summary>
		public event PrevSearchEventHandler PrevSearch;
		/// <summary>
		/// 次を検索ボタンを押したイベントを定義。검색하고 싶은 문장과 대상칼럼을 전달한다.
		/// </summary>
		public event NextSearchEventHandler NextSearch;
		/// <summary>
		/// すべて選択ボタンを押したイベントを定義。검색하고 싶은 문장과 대상칼럼을 전달한다.
		/// </summary>
		public event SearchAllEventHandler SearchAll;
		/// <summary>
		/// 置換ボタンを押したイベントを定義。검색하고 싶은 문장과 치환하고 싶은 문장, 대상칼럼을 전달한다.
		/// </summary>
		public event ReplaceEventHandler Replace;
		/// <summary>
		/// すべて置換ボタンを押したイベントを定義。검색하고 싶은 문장과 치환하고 싶은 문장, 대상칼럼을 전달한다.
		/// </summary>
		public event ReplaceAllEventHandler ReplaceAll;
		#endregion DELEGATE-Event -----------------------------------
		#region DELEGATE-Event Raising methods -----------------------------------
		/// <summary> 前を検索 イベント通知メソッド 검색하고 싶은 문장과 대상칼럼을 전달한다.</summary>
		protected virtual void OnPrevSearch(PrevSearchEventArgs e)
		{
			// With no subscriber the event field is null, so this check makes raising the event a
			// no-op.
			if (PrevSearch != null)
				PrevSearch(this, e);
		}
		/// <summary> 前を検索 イベント発生メソッド 검색하고 싶은 문장과 대상칼럼을 전달한다.</summary>
		public void FirePrevSearch(string strValue, string strColumn)
		{
			// Only the exact empty string is rejected; the button handlers pass TextBox.Text,
			// which is never null, so an empty box raises nothing.
			if(strValue == "")
				return;

			// A new args object is built for each raise, so subscribers see the values from this
			// call only.
			PrevSearchEventArgs e = new PrevSearchEventArgs();
			e.SearchString = strValue;
			e.ColumnString = strColumn;
			OnPrevSearch(e);
		}
		/// <summary> 次を検索 イベント通知メソッド 검색하고 싶은 문장과 대상칼럼을 전달한다.</summary>
		protected virtual void OnNextSearch(NextSearchEventArgs e)
		{
			// Same no-subscriber guard as OnPrevSearch.
			if (NextSearch != null)
				NextSearch(this, e);
		}
		/// <summary> 次を検索 イベント発生メソッド 검색하고 싶은 문장과 대상칼럼을 전달한다.</summary>
		public void FireNextSearch(string strValue, string strColumn)
		{
			// Same empty-text guard as FirePrevSearch; the column string is passed through
			// unchecked.
			if(strValue == "")
				return;

			NextSearchEventArgs e = new NextSearchEventArgs();
			e.SearchString = strValue;
			e.ColumnString = strColumn;
			OnNextSearch(e);
		}
		/// <summary> すべて選択 イベント通知メソッド 검색하고 싶은 문장과 대상칼럼을 전달한다.</summary>
		protected virtual void OnSearchAll(SearchAllEventArgs e)
		{
			if (SearchAll != null)
				SearchAll(this, e);
		}
		/// <summary> すべて選択 イベント発生メソッド 검색하고 싶은 문장과 대상칼럼을 전달한다.</summary>
		public void FireSearchAll(string strValue, string strColumn)
		{
			// Same empty-text guard; a non-empty string raises SearchAll with the text and the
			// column.
			if(strValue == "")
				return;

			SearchAllEventArgs e = new SearchAllEventArgs();
			e.SearchString = strValue;
			e.ColumnString = strColumn;
			OnSearchAll(e);
		}
		/// <summary> 置換 イベント通知メソッド 검색하고 싶은 문장과 치환하고 싶은 문장, 대상칼럼을 전달한다.</summary>
		protected virtual void OnReplace(ReplaceEventArgs e)
		{
			if (Replace != null)
				Replace(this, e);
		}
		/// <summary> 置換 イベント発生メソッド 검색하고 싶은 문장과 치환하고 싶은 문장, 대상칼럼을 전달한다.</summary>
		public void FireReplace(string strValue, string strReplace, string strColumn)
		{
			// Only the search text is checked; an empty replacement string is passed to
			// subscribers as it is.
			if(strValue == "")
				return;

			ReplaceEventArgs e = new ReplaceEventArgs();
			e.SearchString = strValue;
			e.ColumnString = strColumn;
			e.ReplaceString = strReplace;
			OnReplace(e);
		}
		/// <summary> すべて置換 イベント通知メソッド  검색하고 싶은 문장과 치환하고 싶은 문장, 대상칼럼을 전달한다.</summary>
		protected virtual void OnReplaceAll(ReplaceAllEventArgs e)
		{
			if (ReplaceAll != null)
				ReplaceAll(this, e);
		}
		/// <summary>すべて置換 イベント発生メソッド  검색하고 싶은 문장과 치환하고 싶은 문장, 대상칼럼을 전달한다.</summary>
		public void FireReplaceAll(string strValue, string strReplace, string strColumn)
		{
			// As in FireReplace, the guard covers only the search text and not the replacement.
			if(strValue == "")
				return;

			ReplaceAllEventArgs e = new ReplaceAllEventArgs();
			e.SearchString = strValue;
			e.ColumnString = strColumn;
			e.ReplaceString = strReplace;
			OnReplaceAll(e);
		}
		#endregion DELEGATE-Event Raising methods -----------------------------------
		#region Method -----------------------------------
		/// <summary>
		/// After construction every action button is disabled until text is typed, as the designer
		/// code sets Enabled to false.
		/// </summary>
		public SearchDialog()
		{
			// Windows フォーム デザイナ サポートに必要です
			InitializeComponent();
		}
		/// <summary> 使用されているリソースに後処理を実行します。</summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls and wires every event handler used below, with layout suspended
		/// until all controls are added.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchDialog));
			this.tabSearchControl = new System.Windows.Forms.TabControl();
			this.tabSearchPage = new System.Windows.Forms.TabPage();
			this.btnAllSelectSearch = new System.Windows.Forms.Button();
			this.btnNextSearch = new System.Windows.Forms.Button();
			this.btnPrevSearch = new System.Windows.Forms.Button();
			this.btnNextSerach = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.cbSearchColumn = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbSearchText = new System.Windows.Forms.TextBox();
			this.tabReplacePage = new System.Windows.Forms.TabPage();
			this.btnNextReplace = new System.Windows.Forms.Button();
			this.btnAllReplace = new System.Windows.Forms.Button();
			this.btnPrevReplace = new System.Windows.Forms.Button();
			this.btnReplace = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.cbReplaceColumn = new System.Windows.Forms.ComboBox();
			this.tbReplaceText = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tbSearchText2 = new System.Windows.Forms.TextBox();
			this.btnEndSerach = new System.Windows.Forms.Button();
			this.tabSearchControl.SuspendLayout();
			this.tabSearchPage.SuspendLayout();
			this.tabReplacePage.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabSearchControl
			// 
			this.tabSearchControl.Controls.Add(this.tabSearchPage);
			this.tabSearchControl.Controls.Add(this.tabReplacePage);
			this.tabSearchControl.Location = new System.Drawing.Point(9, 9);
			this.tabSearchControl.Margin = new System.Windows.Forms.Padding(0);
			this.tabSearchControl.Name = "tabSearchControl";
			this.tabSearchControl.SelectedIndex = 0;
			this.tabSearchControl.Size = new System.Drawing.Size(246, 220);
			this.tabSearchControl.TabIndex = 0;
			this.tabSearchControl.SelectedIndexChanged += new System.EventHandler(this.tabSearchControl_SelectedIndexChanged);
			// 
			// tabSearchPage
			// 
			this.tabSearchPage.Controls.Add(this.btnAllSelectSearch);
			this.tabSearchPage.Controls.Add(this.btnNextSearch);
			this.tabSearchPage.Controls.Add(this.btnPrevSearch);
			this.tabSearchPage.Controls.Add(this.btnNextSerach);
			this.tabSearchPage.Controls.Add(this.label5);
			this.tabSearchPage.Controls.Add(this.cbSearchColumn);
			this.tabSearchPage.Controls.Add(this.label1);
			this.tabSearchPage.Controls.Add(this.tbSearchText);
			this.tabSearchPage.Location = new System.Drawing.Point(4, 21);
			this.tabSearchPage.Name = "tabSearchPage";
			this.tabSearchPage.Padding = new System.Windows.Forms.Padding(3);
			this.tabSearchPage.Size = new System.Drawing.Size(238, 195);
			this.tabSearchPage.TabIndex = 0;
			this.tabSearchPage.Text = "　検索　";
			this.tabSearchPage.UseVisualStyleBackColor = true;
			// 
			// btnAllSelectSearch
			// 
			this.btnAllSelectSearch.Enabled = false;
			this.btnAllSelectSearch.Location = new System.Drawing.Point(136, 166);
			this.btnAllSelectSearch.Name = "btnAllSelectSearch";
			this.btnAllSelectSearch.Size = new System.Drawing.Size(96, 23);
			this.btnAllSelectSearch.TabIndex = 6;
			this.btnAllSelectSearch.Text = "すべて選択(&A)";
			this.btnAllSelectSearch.UseVisualStyleBackColor = true;
			this.btnAllSelectSearch.Click += new System.EventHandler(this.btnAllSelectSearch_Click);
			// 
			// btnNextSearch
			// 
			this.btnNextSearch.Enabled = false;
			this.btnNextSearch.Location = new System.Drawing.Point(136, 138);
			this.btnNextSearch.Name = "btnNextSearch";
			this.btnNextSearch.Size = new System.Drawing.Size(96, 23);
			this.btnNextSearch.TabIndex = 5;
			this.btnNextSearch.Text = "次を検索(&F)";
			this.btnNextSearch.UseVisualStyleBackColor = true;
			this.btnNextSearch.Click += new System.EventHandler(this.btnNextSearch_Click);
			// 
			// btnPrevSearch
			// 
			this.btnPrevSearch.Enabled = false;
			this.btnPrevSearch.Location = new System.Drawing.Point(34, 138);
			this.btnPrevSearch.Name = "btnPrevSearch";
			this.btnPrevSearch.Size = new System.Drawing.Size(96, 23);
			this.btnPrevSearch.TabIndex = 4;
			this.btnPrevSearch.Text = "前を検索(&B)";
			this.btnPrevSearch.UseVisualStyleBackColor = true;
			this.btnPrevSearch.Click += new System.EventHandler(this.btnPrevSearch_Click);
			// 
			// btnNextSerach
			// 
			this.btnNextSerach.Location = new System.Drawing.Point(119, 196);
			this.btnNextSerach.Name = "btnNextSerach";
			this.btnNextSerach.Size = new System.Drawing.Size(75, 23);
			this.btnNextSerach.TabIndex = 2;
			this.btnNextSerach.Text = "次を検索(&F)";
			this.btnNextSerach.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 93);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 12);
			this.label5.TabIndex = 2;
			this.label5.Text = "検索対象カラム(&C)";
			// 
			// cbSearchColumn
			// 
			this.cbSearchColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSearchColumn.FormattingEnabled = true;
			this.cbSearchColumn.Location = new System.Drawing.Point(6, 108);
			this.cbSearchColumn.Name = "cbSearchColumn";
			this.cbSearchColumn.Size = new System.Drawing.Size(226, 20);
			this.cbSearchColumn.TabIndex = 3;
			this.cbSearchColumn.SelectedIndexChanged += new System.EventHandler(this.cbSearchColumn_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(4, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "検索する文字列(&N)";
			// 
			// tbSearchText
			// 
			this.tbSearchText.Location = new System.Drawing.Point(6, 22);
			this.tbSearchText.Name = "tbSearchText";
			this.tbSearchText.Size = new System.Drawing.Size(226, 19);
			this.tbSearchText.TabIndex = 1;
			this.tbSearchText.TextChanged += new System.EventHandler(this.tbSearchText_TextChanged);
			// 
			// tabReplacePage
			// 
			this.tabReplacePage.Controls.Add(this.btnNextReplace);
			this.tabReplacePage.Controls.Add(this.btnAllReplace);
			this.tabReplacePage.Controls.Add(this.btnPrevReplace);
			this.tabReplacePage.Controls.Add(this.btnReplace);
			this.tabReplacePage.Controls.Add(this.label4);
			this.tabReplacePage.Controls.Add(this.cbReplaceColumn);
			this.tabReplacePage.Controls.Add(this.tbReplaceText);
			this.tabReplacePage.Controls.Add(this.label3);
			this.tabReplacePage.Controls.Add(this.label2);
			this.tabReplacePage.Controls.Add(this.tbSearchText2);
			this.tabReplacePage.Location = new System.Drawing.Point(4, 21);
			this.tabReplacePage.Name = "tabReplacePage";
			this.tabReplacePage.Padding = new System.Windows.Forms.Padding(3);
			this.tabReplacePage.Size = new System.Drawing.Size(238, 195);
			this.tabReplacePage.TabIndex = 1;
			this.tabReplacePage.Text = "　置換　";
			this.tabReplacePage.UseVisualStyleBackColor = true;
			// 
			// btnNextReplace
			// 
			this.btnNextReplace.Enabled = false;
			this.btnNextReplace.Location = new System.Drawing.Point(136, 138);
			this.btnNextReplace.Name = "btnNextReplace";
			this.btnNextReplace.Size = new System.Drawing.Size(96, 23);
			this.btnNextReplace.TabIndex = 9;
			this.btnNextReplace.Text = "次を検索(&F)";
			this.btnNextReplace.UseVisualStyleBackColor = true;
			this.btnNextReplace.Click += new System.EventHandler(this.btnNextReplace_Click);
			// 
			// btnAllReplace
			// 
			this.btnAllReplace.Enabled = false;
			this.btnAllReplace.Location = new System.Drawing.Point(136, 166);
			this.btnAllReplace.Name = "btnAllReplace";
			this.btnAllReplace.Size = new System.Drawing.Size(96, 23);
			this.btnAllReplace.TabIndex = 8;
			this.btnAllReplace.Text = "すべて置換(&A)";
			this.btnAllReplace.UseVisualStyleBackColor = true;
			this.btnAllReplace.Click += new System.EventHandler(this.btnAllReplace_Click);
			// 
			// btnPrevReplace
			// 
			this.btnPrevReplace.Enabled = false;
			this.btnPrevReplace.Location = new System.Drawing.Point(34, 138);
			this.btnPrevReplace.Name = "btnPrevReplace";
			this.btnPrevReplace.Size = new System.Drawing.Size(96, 23);
			this.btnPrevReplace.TabIndex = 6;
			this.btnPrevReplace.Text = "前を検索(&B)";
			this.btnPrevReplace.UseVisualStyleBackColor = true;
			this.btnPrevReplace.Click += new System.EventHandler(this.btnPrevReplace_Click);
			// 
			// btnReplace
			// 
			this.btnReplace.Enabled = false;
			this.btnReplace.Location = new System.Drawing.Point(34, 166);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(96, 23);
			this.btnReplace.TabIndex = 7;
			this.btnReplace.Text = "置換(&R)";
			this.btnReplace.UseVisualStyleBackColor = true;
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 93);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 12);
			this.label4.TabIndex = 4;
			this.label4.Text = "置換対象カラム(&C)";
			// 
			// cbReplaceColumn
			// 
			this.cbReplaceColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbReplaceColumn.FormattingEnabled = true;
			this.cbReplaceColumn.Location = new System.Drawing.Point(6, 108);
			this.cbReplaceColumn.Name = "cbReplaceColumn";
			this.cbReplaceColumn.Size = new System.Drawing.Size(226, 20);
			this.cbReplaceColumn.TabIndex = 5;
			this.cbReplaceColumn.SelectedIndexChanged += new System.EventHandler(this.cbReplaceColumn_SelectedIndexChanged);
			// 
			// tbReplaceText
			// 
			this.tbReplaceText.Location = new System.Drawing.Point(6, 59);
			this.tbReplaceText.Name = "tbReplaceText";
			this.tbReplaceText.Size = new System.Drawing.Size(226, 19);
			this.tbReplaceText.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(4, 44);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(102, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "置換後の文字列(&P)";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(4, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "検索する文字列(&N)";
			// 
			// tbSearchText2
			// 
			this.tbSearchText2.Location = new System.Drawing.Point(6, 22);
			this.tbSearchText2.Name = "tbSearchText2";
			this.tbSearchText2.Size = new System.Drawing.Size(226, 19);
			this.tbSearchText2.TabIndex = 1;
			this.tbSearchText2.TextChanged += new System.EventHandler(this.tbSearchText2_TextChanged);
			// 
			// btnEndSerach
			// 
			this.btnEndSerach.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnEndSerach.Location = new System.Drawing.Point(165, 232);
			this.btnEndSerach.Name = "btnEndSerach";
			this.btnEndSerach.Size = new System.Drawing.Size(86, 23);
			this.btnEndSerach.TabIndex = 1;
			this.btnEndSerach.Text = "閉じる(&E)";
			this.btnEndSerach.UseVisualStyleBackColor = true;
			this.btnEndSerach.VisibleChanged += new System.EventHandler(this.btnEndSerach_VisibleChanged);
			this.btnEndSerach.Click += new System.EventHandler(this.btnEndSerach_Click);
			// 
			// SearchDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnEndSerach;
			this.ClientSize = new System.Drawing.Size(265, 260);
			this.Controls.Add(this.btnEndSerach);
			this.Controls.Add(this.tabSearchControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "検索と置換";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.SearchDialog_Load);
			this.tabSearchControl.ResumeLayout(false);
			this.tabSearchPage.ResumeLayout(false);
			this.tabSearchPage.PerformLayout();
			this.tabReplacePage.ResumeLayout(false);
			this.tabReplacePage.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		#endregion Method -----------------------------------
		#region Property -----------------------------------
		/// <summary>対象となるカラム文字列の設定。</summary>
		public string Candidate
		{
			set
			{
				// The value is a comma-separated column list, and a null value throws here. For
				// example "Name,Size" gives the items 全て, Name, Size in both combo boxes. An empty
				// string still yields one empty item after 全て.
				string[] strVal = value.Split(',');

				//カラム数分ループ
				cbSearchColumn.Items.Clear();
				cbReplaceColumn.Items.Clear();
				// Both lists get 全て before either Text is set. Selecting it in cbSearchColumn
				// fires the mirror handler, which sets cbReplaceColumn.SelectedIndex to 0, and
				// that index must already exist in the second list.
				cbSearchColumn.Items.Add("全て");
				cbReplaceColumn.Items.Add("全て");

				cbSearchColumn.Text = "全て";
				cbReplaceColumn.Text = "全て";
				// The columns go in the same order into both lists, so one index means the same
				// column in each list.
				foreach(string s in strVal)
				{
					cbSearchColumn.Items.Add(s);
					cbReplaceColumn.Items.Add(s);
				}
			}
		}
		/// <summary>対象となるカラム文字列を返す。（「すべて」か「対象カラム」）</summary>
		public string Column
		{
			get
			{
				// The combo box on the visible tab is read; because the two are mirrored, both
				// normally give the same text.
				if(tabSearchControl.SelectedIndex == 0)
					return cbSearchColumn.Text;
				else
					return cbReplaceColumn.Text;
			}
			set
			{
				try
				{
					// The lists are filled with Items.Add and have no data source, so the item is
					// chosen by its text. A value that is not in the lists leaves the selection as
					// it was, and any exception from either assignment is swallowed.
					cbSearchColumn.Text = value;
					cbReplaceColumn.Text = value;
				}catch{}
			}
		}
		///<summary>
		///検索処理の制御フラグ<br>
		///フラグをTrueにすると、検索時に列を移動しない（セルを移動しない）モードに移行<br>
		///該当行を選択する　/　検索が一致している行は全て選択する　等の処理の場合は<br>
		///列を移動しない処理追加が必要
		///</summary>
		public bool Mode
		{
			// The flag is only stored and returned; nothing in this dialog reads it.
			get{ return m_bMode; }
			set{ m_bMode = value; }
		}


		#endregion Property -----------------------------------

		#region delegate method -----------------------------------
		private void cbSearchColumn_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The mirroring stops after one round trip. If the user picks index 2 here,
			// cbReplaceColumn becomes 2, and its handler sets this box to 2 again. That value is
			// unchanged, so no further event is raised.
			cbReplaceColumn.SelectedIndex = cbSearchColumn.SelectedIndex;
		}

		private void cbReplaceColumn_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			cbSearchColumn.SelectedIndex = cbReplaceColumn.SelectedIndex;
		}

		// 検索のテキストボックスの文字を変更したとき
		private void tbSearchText_TextChanged(object sender, System.EventArgs e)
		{
			// Copying the text to the replace tab raises its TextChanged, which copies the same
			// text back. The text is then unchanged, so the echo ends there.
			tbSearchText2.Text = tbSearchText.Text;
			// Buttons on both tabs follow the one shared text, matching the empty-string guard in
			// the Fire methods.
			if(tbSearchText2.Text != "")
			{
				btnPrevSearch.Enabled = true;
				btnNextSearch.Enabled = true;
				btnAllSelectSearch.Enabled = true;
				btnPrevReplace.Enabled = true;
				btnNextReplace.Enabled = true;
				btnReplace.Enabled = true;
				btnAllReplace.Enabled = true;
			}
			else
			{
				btnPrevSearch.Enabled = false;
				btnNextSearch.Enabled = false;
				btnAllSelectSearch.Enabled = false;
				btnPrevReplace.Enabled = false;
				btnNextReplace.Enabled = false;
				btnReplace.Enabled = false;
				btnAllReplace.Enabled = false;
			}
		}
		// 置換のテキストボックスの文字を変更したとき
		private void tbSearchText2_TextChanged(object sender, System.EventArgs e)
		{
			// Mirror of tbSearchText_TextChanged in the other direction; the enable rule is the
			// same.
			tbSearchText.Text = tbSearchText2.Text;
			if(tbSearchText2.Text != "")
			{
				btnPrevSearch.Enabled = true;
				btnNextSearch.Enabled = true;
				btnAllSelectSearch.Enabled = true;
				btnPrevReplace.Enabled = true;
				btnNextReplace.Enabled = true;
				btnReplace.Enabled = true;
				btnAllReplace.Enabled = true;
			}
			else
			{
				btnPrevSearch.Enabled = false;
				btnNextSearch.Enabled = false;
				btnAllSelectSearch.Enabled = false;
				btnPrevReplace.Enabled = false;
				btnNextReplace.Enabled = false;
				btnReplace.Enabled = false;
				btnAllReplace.Enabled = false;
			}
		}
		// 前を検索（置換のボタン）を押したとき
		private void btnPrevReplace_Click(object sender, System.EventArgs e)
		{
			// The replace tab's buttons read the replace tab's own text box and column list.
			FirePrevSearch(tbSearchText2.Text , cbReplaceColumn.Text);
		}
		// 次を検索（置換のボタン）を押したとき
		private void btnNextReplace_Click(object sender, System.EventArgs e)
		{
			FireNextSearch(tbSearchText2.Text , cbReplaceColumn.Text);
		}
		// 前を検索を押したとき
		private void btnPrevSearch_Click(object sender, System.EventArgs e)
		{
			// The search tab passes cbReplaceColumn.Text. This matches cbSearchColumn because the
			// two lists are kept at the same index.
			FirePrevSearch(tbSearchText.Text , cbReplaceColumn.Text);
		}
		// 次を検索を押したとき
		private void btnNextSearch_Click(object sender, System.EventArgs e)
		{
			FireNextSearch(tbSearchText.Text , cbReplaceColumn.Text);
		}
		// すべて選択を押したとき
		private void btnAllSelectSearch_Click(object sender, System.EventArgs e)
		{
			// Same inputs as next and previous search, but raises SearchAll.
			FireSearchAll(tbSearchText.Text , cbReplaceColumn.Text);
		}
		// すべて置換を押したとき
		private void btnAllReplace_Click(object sender, System.EventArgs e)
		{
			// The replacement text comes from tbReplaceText and may be empty; only the search text
			// is checked before raising.
			FireReplaceAll(tbSearchText2.Text , tbReplaceText.Text , cbReplaceColumn.Text);
		}
		// の置き換えを押したとき
		private void btnReplace_Click(object sender, System.EventArgs e)
		{
			FireReplace(tbSearchText2.Text , tbReplaceText.Text , cbReplaceColumn.Text);
		}
		private void SearchDialog_Load(object sender, System.EventArgs e)
		{
			// The search box is made the active control on Load so the user can type at once; on
			// the first display, Load runs before the form is shown, where Focus would fail.
			this.tbSearchText.Select();
		}

		private void tabSearchControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void btnEndSerach_VisibleChanged(object sender, System.EventArgs e)
		{
		}

		private void btnEndSerach_Click(object sender, System.EventArgs e)
		{
			// Close ends the form. When the form is shown with ShowDialog, the button's
			// DialogResult of OK is the result returned.
			this.Close();
		}


		#endregion delegate method -----------------------------------


	}
}
