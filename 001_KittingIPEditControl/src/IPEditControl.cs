/*
 * Edits an address as four text boxes joined by dots and exposes it as one string through IPText.
 * Each box checks its text on every change; a part that is not "*" or up to three digits in 0–255
 * triggers an error message and is overwritten with a fixed value. Setting IPText fills the boxes,
 * which runs those checks, and then raises IPTextChanged. Focusing a box selects its whole text.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace KittingIPEditControl
{
	public partial class IPEditControl : UserControl
	{
		public IPEditControl()
		{
			InitializeComponent();
		}
		
		//IPTextが設定された時に発生するイベント。
		public delegate void IPTextChangedEventHandler(object sender, EventArgs e);
		public event IPTextChangedEventHandler IPTextChanged;
		protected virtual void OnIPTextChanged(EventArgs e)
		{
			if (IPTextChanged != null)
				IPTextChanged(this, e);
		}
		
		//IPアドレスをstring型で表現したプロパティ,境界として「.」(Delimiter)を使用する。
		public string IPText
		{
			get
			{
				if (tbIP1.Text.Length > 0 && tbIP2.Text.Length > 0 && tbIP3.Text.Length > 0 && tbIP4.Text.Length > 0)
					return tbIP1.Text + "." + tbIP2.Text + "." + tbIP3.Text
					+ "." + tbIP4.Text;
				else
					//空のパートは検証と同じく0とする。
					return (tbIP1.Text.Length > 0 ? tbIP1.Text : "0") + "." + (tbIP2.Text.Length > 0 ? tbIP2.Text : "0") + "."
					+ (tbIP3.Text.Length > 0 ? tbIP3.Text : "0") + "." + (tbIP4.Text.Length > 0 ? tbIP4.Text : "0");
			}
			set
			{
				// Parts beyond the fourth are ignored. Each box assignment fires its TextChanged
				// check before IPTextChanged is raised.
				String[] values = value.Split(new Char[] { '.' });

				//テキストボックスを更新します。
				if (values.GetLength(0) >= 1)
					this.tbIP1.Text = values[0];
				else
					this.tbIP1.Text = "0"; 
				if (values.GetLength(0) >= 2)
					this.tbIP2.Text = values[1];
				else
					this.tbIP2.Text = "0";
				if (values.GetLength(0) >= 3)
					this.tbIP3.Text = values[2];
				else
					this.tbIP3.Text = "0";
				if (values.GetLength(0) >= 4)
					this.tbIP4.Text = values[3];
				else
					this.tbIP4.Text = "0";

				//IPTextChangedイベントを発生させます。
				this.OnIPTextChanged(EventArgs.Empty);
			}
		}

		//IPアドレスのパート (0-255) の値を検証する。
		private bool IPTextValidate(string text)
		{
			if (text == "*") return true;

			Boolean validate = false;

			//数字のみ入力されるようにチェック
			Regex re = new Regex(@"^[0-9]{0,3}$");

			// The regex allows up to three digits, so "999" matches but fails the range test,
			// while "-1" fails the regex.
			if (re.IsMatch(text))
			{
				//文字が入力されていなければ、0とする。
				if (text == "")
					text = "0";
				//0～255 の値かを確認。
				int value = int.Parse(text);
				if(value >= 0 && value <= 255)
					validate = true;
			}

			return validate;
		}
		
		//IPアドレスのすべてのパートの値を検証する。
		public bool IPTextValidate()
		{
			// All four parts are checked even after one fails.
			Boolean validate = true;

			if (this.IPTextValidate(tbIP1.Text) == false)
				validate = false;
			if (this.IPTextValidate(tbIP2.Text) == false)
				validate = false;
			if (this.IPTextValidate(tbIP3.Text) == false)
				validate = false;
			if (this.IPTextValidate(tbIP4.Text) == false)
				validate = false;

			return validate;
		}

		private void tbIP1_TextChanged(object sender, EventArgs e)
		{
			//受け入れられない値が入力された場合は233を設定する。
			//非受理入力時にはメッセージで通知する。
			if (this.IPTextValidate(((TextBox)sender).Text.ToString()) == false)
			{
				// Setting Text here raises TextChanged again; the replacement value passes
				// validation, so the loop stops after one round.
				MessageBox.Show(((TextBox)sender).Text.ToString() + "の入力は無効です。1と233の間の値を指定してください。",
					"エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				((TextBox)sender).Text = "233";
			}
		}

		private void tbIP_TextChanged(object sender, EventArgs e)
		{
			//受け入れられない値が入力された場合は255を設定する。
			//非受理入力時にはメッセージで通知する。
			if (this.IPTextValidate(((TextBox)sender).Text.ToString()) == false)
			{
				MessageBox.Show(((TextBox)sender).Text.ToString() + "の入力は無効です。0と255の間の値を指定してください。",
					"エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				((TextBox)sender).Text = "255";
			}
		}

		private void tbIP1_Enter(object sender, EventArgs e)
		{
			// Selecting everything on entry lets typing replace the whole part.
			this.tbIP1.SelectAll();
		}

		private void tbIP2_Enter(object sender, EventArgs e)
		{
			this.tbIP2.SelectAll();
		}

		private void tbIP3_Enter(object sender, EventArgs e)
		{
			this.tbIP3.SelectAll();
		}

		private void tbIP4_Enter(object sender, EventArgs e)
		{
			this.tbIP4.SelectAll();
		}

	}
}
