/*
 * Handles the main form's menu, grid, file-watcher and print events for the kitting settings. The
 * folder menu items, the log save and the ini generation all build paths from m_strProjectDir
 * through a new KittingCommonClass. When a ".start" or ".end" file is created or deleted, the
 * handlers set or clear the start or end time on the matching row of KittingDataTable and then
 * call RedrawStatus to recount the status-bar totals. SetControlStatus enables the settings
 * controls for the chosen connection method. btnPrintParams_Click turns those settings into
 * barcode strings in strEnableBarcode and text lines in strInfoPrint, then previews printDocument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;

using KittingIPEditControl;

namespace KittingTool
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
		/// セルパターン設定
		/// </summary>
		private void CommonCellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
		{
			// Only data cells get the custom background: row index -1 is the header row, and
			// column 0 is left to default painting.
			if (( e.ColumnIndex >= 1 ) && (e.RowIndex >= 0))
			{
				// The gradient is drawn only when the background is among the parts being painted,
				// so a partial repaint of other parts keeps the default path.
				if ((e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
				{
					Color topColor;
					Color bottomColor;
					// A selected cell fades horizontally from the selection color to black; any
					// other cell fades from its normal back color to LemonChiffon.
					if (((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground) && ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected))
					{
						topColor = e.CellStyle.SelectionBackColor;
						bottomColor = Color.Black;
					}
					else
					{
						topColor = e.CellStyle.BackColor;
						bottomColor = Color.LemonChiffon;
					}

					// The brush spans exactly CellBounds, so each cell shows the full
					// left-to-right gradient whatever its width.
					using (LinearGradientBrush backbrush = new LinearGradientBrush(e.CellBounds, topColor, bottomColor, LinearGradientMode.Horizontal))
					{
						e.Graphics.FillRectangle(backbrush, e.CellBounds);
					}
				    
					// The background bit is removed before e.Paint so the grid draws content,
					// borders and focus on top of the gradient without repainting over it.
					DataGridViewPaintParts paintpart = e.PaintParts & ~DataGridViewPaintParts.Background;
					e.Paint(e.ClipBounds, paintpart);
					
					// Handled stops the DataGridView from running its default painting afterwards,
					// which would otherwise cover the gradient.
					e.Handled = true;
				}
			}
		}

		//------------------------------------------------------------------
		//
		//	変数名		：KittingRootOpenMenuItem_Click
		//	機能説明	：[ファイル]メニュー - [キッティングPCルートフォルダーを開く]
		//					選択時の処理
		//	関数説明	：「プロジェクトのパス」/KittingRootのファイルをオープンする
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月26日水曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void KittingRootOpenMenuItem_Click(object sender, System.EventArgs e)
		{
			// Each folder menu handler creates a KittingCommonClass and passes m_strProjectDir to
			// a matching Open...Folder call; these handlers do no checks of their own, including
			// when no project is open.
			KittingCommonClass commonClass = new KittingCommonClass();
			commonClass.OpenKittingRootFolder(m_strProjectDir);
		}

		//------------------------------------------------------------------
		//
		//	変数名		：DownloadOpenMenuItem_Click
		//	機能説明	：[ファイル]メニュー - [Downloadフォルダーを開く]
		//					選択時の処理
		//					選択時の処理
		//	関数説明	：「プロジェクトのパス」/Downloadのファイルをオープンする
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月26日水曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void DownloadOpenMenuItem_Click(object sender, System.EventArgs e)
		{
			KittingCommonClass commonClass = new KittingCommonClass();
			commonClass.OpenDownloadFolder(m_strProjectDir);
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：KittingConnectionOpenMenuItem_Click
		//	機能説明	：[ファイル]メニュー - [キッティング用接続設定フォルダーを開く]
		//					選択時の処理
		//	関数説明	：「プロジェクトのパス」/Kitting/KittingConnectionのファイルをオープンする
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月26日水曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void KittingConnectionOpenMenuItem_Click(object sender, System.EventArgs e)
		{
			KittingCommonClass commonClass = new KittingCommonClass();
			commonClass.OpenKittingConnectionFolder(m_strProjectDir);
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：KittingMoUpdateOpenMenuItem_Click
		//	機能説明	：[ファイル]メニュー - [キッティング用MO初期化フォルダーを開く]
		//					選択時の処理
		//	関数説明	：「プロジェクトのパス」/Kitting/KittingMoUpdateのファイルをオープンする
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月26日水曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void KittingMoUpdateOpenMenuItem_Click(object sender, System.EventArgs e)
		{
			KittingCommonClass commonClass = new KittingCommonClass();
			commonClass.OpenKittingMoUpdateFolder(m_strProjectDir);
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：ConnectionOpenMenuItem_Click
		//	機能説明	：[ファイル]メニュー - [本環境用接続設定フォルダーを開く]
		//					選択時の処理
		//	関数説明	：「プロジェクトのパス」/Connectionのファイルをオープンする
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月26日水曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void ConnectionOpenMenuItem_Click(object sender, System.EventArgs e)
		{
			KittingCommonClass commonClass = new KittingCommonClass();
			commonClass.OpenConnectionFolder(m_strProjectDir);
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：MoUpdateOpenMenuItem_Click
		//	機能説明	：[ファイル]メニュー - [本環境用MO初期化フォルダーを開く]
		//					選択時の処理
		//	関数説明	：「プロジェクトのパス」/MoUpdateのファイルをオープンする
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月26日水曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void MoUpdateOpenMenuItem_Click(object sender, System.EventArgs e)
		{
			KittingCommonClass commonClass = new KittingCommonClass();
			commonClass.OpenMoUpdateFolder(m_strProjectDir);
		}

		//------------------------------------------------------------------
		//
		//	変数名		：LogFolderOpenMenuItem_Click
		//	機能説明	：[ファイル]メニュー - [Logフォルダーを開く]
		//					選択時の処理
		//	関数説明	：「プロジェクトのパス」/Logのファイルをオープンする
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月26日水曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void LogFolderOpenMenuItem_Click(object sender, System.EventArgs e)
		{
			KittingCommonClass commonClass = new KittingCommonClass();
			commonClass.OpenLogFolder(m_strProjectDir);
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：VersionStripMenuItem_Click
		//	機能説明	：[ヘルプ]メニュー - [バージョン情報]選択時の処理
		//	関数説明	：バージョンメニューを処理する
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2005年4月12日火曜日
		//	変 更 日	：　2007年7月19日木曜日
		//	Ｓ Ｃ Ｒ	：　Ｄ０１３
		//------------------------------------------------------------------
		private void VersionStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// バージョン情報表示
			VersionDialog VerDlg = new VersionDialog();
			// ShowDialog is modal, so the main form is blocked until the version dialog is closed.
			VerDlg.ShowDialog();
		}
		
		//******************************************************************
		//**
		//** メッセージハンドラ
		//**
		//******************************************************************

		//------------------------------------------------------------------
		//
		//	変数名		：tabControl_SelectedIndexChanged
		//	機能説明	：タブ変更イベント
		//	関数説明	：タブ変更イベント発生時、検索ダイアログを閉じる
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2008年9月22日月曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Switching tabs closes the search dialog if it is still alive; any exception
				// here, including one from a null m_SearchDlg, is swallowed so a tab change never
				// fails.
				if(!m_SearchDlg.IsDisposed)
				{
					m_SearchDlg.Close();
				}
			}
			catch
			{
			}
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：ClearLogMenuItem_Click
		//	機能説明	：ログクリア時の処理
		//	関数説明	：ログ情報をクリアする
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void ClearLogMenuItem_Click(object sender, System.EventArgs e)
		{
            // リストをクリア
            LoglistView.Items.Clear();
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：SaveLogMenuItem_Click(
		//	機能説明	：ログをファイルに保存する
		//	関数説明	：「プロジェクトのパス」/Log/{日付}.csvにログ情報を保存する
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月22日木曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void SaveLogMenuItem_Click(object sender, System.EventArgs e)
		{
			// With no project open there is no Log folder to write to, so the save is refused with
			// an error log entry.
			if(m_strProjectDir == ""){
				LogAdd(2,"","プロジェクトを開いてからログを保存してください");
				return;
			}
			KittingCommonClass commonClass = new KittingCommonClass();
			string strSavePath = commonClass.GetLoggingPath(m_strProjectDir);
			string strFilePath;
			DateTime nowDt = DateTime.Now;
			// The file name is the current local time down to the second, using Japanese year,
			// month, day, hour, minute and second markers, so two saves within the same second
			// target the same file and the second overwrites the first.
			strFilePath = Path.Combine(strSavePath, nowDt.ToString("yyyy年MM月dd日HH時mm分ss秒") + ".csv");	
			
			StringBuilder stringBuilder = new StringBuilder();
			// リストビューからログ情報を作成
			// カンマや「"」を含む項目は「"」で囲み、中の「"」は二重にする
			Func<string, string> csv = s => (s.IndexOf(',') < 0 && s.IndexOf('"') < 0) ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
			// Each log row becomes one CSV line of its first three subitems. The csv lambda quotes
			// a field only if it holds a comma or a double quote, and doubles any inner quotes:
			// a,b becomes "a,b", and say "hi" becomes "say ""hi""".
			foreach (ListViewItem item in LoglistView.Items)
			{
				stringBuilder.AppendLine(csv(item.SubItems[0].Text.ToString()) + "," + csv(item.SubItems[1].Text.ToString()) + "," + csv(item.SubItems[2].Text.ToString()));
			}
			// ファイル出力
			Encoding utf8 = Encoding.GetEncoding(932);
  			// The text is written with code page 932 despite the variable's name, and any existing
  			// file at that path is replaced.
  			File.WriteAllText(strFilePath, stringBuilder.ToString(), utf8);		
			// The success message includes the full path so the user can find the saved file.
			LogAdd(0,"", strFilePath + " にログファイルを出力しました");
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：EndAppMenuItem_Click
		//	機能説明	：アプリケーション終了
		//	関数説明	：×ボタンが押された時、閉じるボタンが押された時、[アプリケーションの終了]ボタンが押された時の処理
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2007年9月27日木曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
        private void EndAppMenuItem_Click(object sender, System.EventArgs e)
		{
			// Close raises the form's normal closing events, so this menu item ends the
			// application the same way as the window's close button.
			Close();
        }
		
		//------------------------------------------------------------------
		//
		//	変数名		：KittingIPMakeMenuItem_Click
		//	機能説明	：キッティングIP生成機能（関数呼び出し処理）
		//	関数説明	：１、外部テキストファイルから指定シリアルNoに合致したIPアドレスを
		//					　キッティング情報設定表に抽出し設定する
		//				：２、キッティング情報情報ファイル内でキッティングIPアドレス、
		//					　IPアドレスが全て入っていた場合、キッティング情報ファイルの内容の一覧を表示、
		//					　どちらか欠けている情報、またはファイルが無い場合は端末情報入力画面を開く
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月26日月曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
        private void KittingIPMakeMenuItem_Click(object sender, System.EventArgs e)
        {
		}
		//------------------------------------------------------------------
		//
		//	変数名		：KittingRenbanMenuItem_Click
		//	機能説明	：キッティング通番コピー機能
		//	関数説明	：キッティング情報設定表の右クリックで選択したセルの通番を
		//					ドラッグ＆ドロップでコピーする
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月27日火曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
        private void KittingRenbanMenuItem_Click(object sender, System.EventArgs e)
        {
			// Sequential fill: the selected cells receive a chain of addresses that starts from
			// the first cell's value after sorting.
			KittingCommonClass kittingCommonClass = new KittingCommonClass();
            
            // SelectedCells is copied into a plain array so it can be reordered by reference
            // without touching the grid's selection collection.
            DataGridViewCell[] selectedCells = new DataGridViewCell[KittingDataGridView.SelectedCells.Count];
			KittingDataGridView.SelectedCells.CopyTo(selectedCells, 0);
			
			// BubbleSort is called again and again until it returns false, meaning a pass made no
			// further change; the loop relies on that to finish.
			while(true)
            {
				if(!kittingCommonClass.BubbleSort(ref selectedCells))
					break;
            }
			
			// At least one cell must be selected and the first sorted cell must hold a value,
			// since its value seeds every later cell.
			string	stfirstIPAdress = selectedCells[0].Value.ToString();
			Boolean	befirstIpAdress = true;
			
			string strNextIP;
			// KittingIP、IPの連番をコピー
			foreach(DataGridViewCell cell in selectedCells)
			{
				// The first cell keeps its own value. Each later cell gets GetNextIPAddress of the
				// value written just before it, so cell n holds the seed advanced n times.
				if(befirstIpAdress == true)
				{
					// 最初の情報は進めずにそのまま適用
					KittingDataGridView[cell.ColumnIndex,cell.RowIndex].Value = stfirstIPAdress;
					befirstIpAdress = false;
				}
				else
	            {
					// stfirstIPAdress is moved forward after each write, so the chain advances one
					// step per cell.
					strNextIP = kittingCommonClass.GetNextIPAddress(stfirstIPAdress);
					KittingDataGridView[cell.ColumnIndex,cell.RowIndex].Value = strNextIP;
					stfirstIPAdress = strNextIP;
	            }
			}
        }
		
		//------------------------------------------------------------------
		//
		//	変数名		：MachineInfoDeleteMenuItem_Click
		//	機能説明	：[拠点情報設定]タブの機種情報の削除
		//	関数説明	：キッティング情報設定表の右クリックで選択したセルの行情報の削除する
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月27日火曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void MachineInfoDeleteMenuItem_Click(object sender, System.EventArgs e)
		{
			// Each selected row is deleted through its bound DataRow. A row that is not backed by
			// a DataRowView throws, which is swallowed so the remaining rows are still processed.
			foreach(DataGridViewRow row in MachineDataGridView.SelectedRows)
			{
				try 
				{
					((DataRowView)row.DataBoundItem).Row.Delete();
					
				}
				catch{}
			}
		}
		//------------------------------------------------------------------
		//
		//	変数名		：BaseInfoDeleteMenuItem_Click
		//	機能説明	：[拠点情報設定]タブの拠点情報の削除
		//	関数説明	：キッティング情報設定表の右クリックで選択したセルの行情報の削除する
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月27日火曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void BaseInfoDeleteMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same per-row delete for the store grid, with the same rule that one failing row does
			// not stop the others.
			foreach(DataGridViewRow row in StoreDataGridView.SelectedRows)
			{
				try 
				{
					((DataRowView)row.DataBoundItem).Row.Delete();
					
				}
				catch{}
			}
		}

		//------------------------------------------------------------------
		//
		//	変数名		：KittingFileWatcher_Deleted 
		//	機能説明	：キッティング情報監視処理（削除）
		//	関数説明	：キッティング情報ファイルを削除した時に働く
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月21日水曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void KittingSetWatcher_Deleted(object sender, System.IO.FileSystemEventArgs e)
		{
			// Deleting a marker file clears the matching date on the kitting row. The file name
			// without its extension is the serial number, and the extension chooses start or end.
			KittingCommonClass commonClass = new KittingCommonClass();

			// The extension is lowered, so "ABC.START" and "abc.start" are handled alike.
			string strExt = Path.GetExtension(e.Name.ToString());      	//　拡張子
			strExt = strExt.ToLower();
			
			string strSerNo = Path.GetFileNameWithoutExtension(e.Name.ToString());		// シリアルナンバー
			// File.Delete does nothing when the end file is missing, so removing a start file
			// always clears any end marker without first checking that one exists.
			if(strExt == ".start")
			{
				// 終了ファイルが存在する場合は削除して終了
				File.Delete(commonClass.GetKittingSetEndPath(m_strProjectDir, strSerNo));
				
				// Single quotes in the serial number are doubled for the Select filter, so O'Neil
				// becomes SerialNo='O''Neil' and does not break the expression.
				StringBuilder stbWhere = new StringBuilder();			//	検索用文字配列
				stbWhere.Append("SerialNo");
				stbWhere.Append("=");
				stbWhere.Append("'");
				stbWhere.Append(strSerNo.Replace("'", "''"));
				stbWhere.Append("'");
						
				// A serial number with no row in the table ends the handler silently; only the
				// first matching row is updated.
				DataRow[] resultDataRow = KittingDataSet.Tables["KittingDataTable"].Select(stbWhere.ToString());
				if(resultDataRow.Length == 0){
					return;
				}
	
				// An empty string, not DBNull, marks "not started", matching the KittingEndDate <>
				// '' test that RedrawStatus uses for the end date.
				resultDataRow[0]["KittingStartDate"] = "";
				LogAdd(0,strSerNo,"シリアル番号："+strSerNo + "のキッティング開始情報を削除しました。");
				
				// AcceptChanges commits the edit, so the row no longer counts as modified in the
				// data set after the update.
				KittingDataSet.Tables["KittingDataTable"].AcceptChanges();
				// The totals are recounted after every change, since clearing a date can alter the
				// completed count.
				RedrawStatus();
			} 
	        else if(strExt == ".end")
			{
				StringBuilder stbWhere = new StringBuilder();			//	検索用文字配列
				stbWhere.Append("SerialNo");
				stbWhere.Append("=");
				stbWhere.Append("'");
				stbWhere.Append(strSerNo.Replace("'", "''"));
				stbWhere.Append("'");
						
				DataRow[] resultDataRow = KittingDataSet.Tables["KittingDataTable"].Select(stbWhere.ToString());
				if(resultDataRow.Length == 0){
					return;
				}
				
				// Clearing the end date removes the row from the completed count that RedrawStatus
				// recomputes next.
				resultDataRow[0]["KittingEndDate"] = "";
				LogAdd(0,strSerNo,"シリアル番号："+strSerNo + "のキッティング終了情報を削除しました。");
				KittingDataSet.Tables["KittingDataTable"].AcceptChanges();
				RedrawStatus();
			}
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：KittingFileWatcher_Created
		//	機能説明	：キッティング情報監視処理（作成）
		//	関数説明	：キッティング情報ファイルが作成された時に働く
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月21日水曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void KittingSetWatcher_Created(object sender, System.IO.FileSystemEventArgs e)
		{
			// A created marker file is logged first, then its last-write time becomes the start or
			// end date of the row with the same serial number.
			KittingCommonClass commonClass = new KittingCommonClass();
			
			//	情報を表示
			LogAdd(0,"",e.FullPath.ToString() + " 新規作成");

			string strExt = Path.GetExtension(e.Name.ToString());      	//　拡張子
			strExt = strExt.ToLower();
			
			string strSerNo = Path.GetFileNameWithoutExtension(e.Name.ToString());		// シリアルナンバー
			
			// MACアドレスが取得出来るまでチェック
			StringBuilder stbMac = new StringBuilder(1024);
			uint count;
			// The INI is polled up to 100 times at 100 ms, about ten seconds in all, until a
			// non-empty DATA/MACADDR value can be read. If it never appears, processing still goes
			// on after the loop.
			for(int i = 0;i< 100;i++)
            {
				// GetPrivateProfileString returns the number of characters copied; zero means the
				// key is missing or empty, or the file is not readable yet.
				count = IniFileHandler.GetPrivateProfileString("DATA", "MACADDR","",stbMac, (uint)stbMac.Capacity, e.FullPath.ToString());
				if(count != 0) break;
	            Thread.Sleep(100);
				// DoEvents keeps the form repainting and responsive while this handler waits.
				Application.DoEvents();
            }
			
			DateTime nowDt = DateTime.Now;
			// The file's last-write time is set to now, so the date stored in the grid reflects
			// when this tool handled the marker.
			File.SetLastWriteTime(e.FullPath.ToString(), nowDt);
			string strLastWriteTime;
			
			// The time is read back through GetLastWriteTime, so the grid gets whatever text form
			// that method produces rather than nowDt itself.
			strLastWriteTime = commonClass.GetLastWriteTime(e.FullPath.ToString());
			
			// A new start file means a fresh run, so any end marker for that serial is deleted
			// before the start date is set.
			if(strExt == ".start")
			{
				// 終了ファイルが存在する場合は削除して終了
				File.Delete(commonClass.GetKittingSetEndPath(m_strProjectDir, strSerNo));
				
				StringBuilder stbWhere = new StringBuilder();			//	検索用文字配列
				stbWhere.Append("SerialNo");
				stbWhere.Append("=");
				stbWhere.Append("'");
				stbWhere.Append(strSerNo.Replace("'", "''"));
				stbWhere.Append("'");
						
				// The filter is built the same way as in the delete handler, with quotes doubled;
				// if no row matches, the file is only logged.
				DataRow[] resultDataRow = KittingDataSet.Tables["KittingDataTable"].Select(stbWhere.ToString());
				if(resultDataRow.Length == 0){
					return;
				}
	
				// Only the first matching row receives the time, and AcceptChanges then commits
				// it.
				resultDataRow[0]["KittingStartDate"] = strLastWriteTime;
				LogAdd(0,strSerNo,"シリアル番号："+strSerNo + "のキッティングを開始しました。");
				
				KittingDataSet.Tables["KittingDataTable"].AcceptChanges();
				RedrawStatus();
			} 
	        else if(strExt == ".end")
			{
				StringBuilder stbWhere = new StringBuilder();			//	検索用文字配列
				stbWhere.Append("SerialNo");
				stbWhere.Append("=");
				stbWhere.Append("'");
				stbWhere.Append(strSerNo.Replace("'", "''"));
				stbWhere.Append("'");
						
				DataRow[] resultDataRow = KittingDataSet.Tables["KittingDataTable"].Select(stbWhere.ToString());
				if(resultDataRow.Length == 0){
					return;
				}
				
				// Setting the end date adds this row to the completed count that RedrawStatus
				// computes next.
				resultDataRow[0]["KittingEndDate"] = strLastWriteTime;
				LogAdd(0,strSerNo,"シリアル番号："+strSerNo + "のキッティングが終了しました。");
				KittingDataSet.Tables["KittingDataTable"].AcceptChanges();
				RedrawStatus();
			}
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：RedrawStatus
		//	機能説明	：キッティング情報のステータス更新
		//	関数説明	：キッティング情報の端末台数、完了数を更新する
		//	入    力		：なし
		//	出    力		：なし
		//	作 成 日	：2011年09月15日木曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void RedrawStatus()
		{
			// The completed count is the number of rows whose KittingEndDate differs from the
			// empty string; a count of zero is shown as "---" rather than 0.
			StringBuilder stbWhere = new StringBuilder();			//	検索用文字配列
			stbWhere.Append("KittingEndDate <> ''");
						
			DataRow[] resultDataRow = KittingDataSet.Tables["KittingDataTable"].Select(stbWhere.ToString());

			int count = resultDataRow.Length;
			if(count == 0){
				toolStripComplete.Text = "完了台数：---台";
			}else{
				toolStripComplete.Text = "完了台数：" + count.ToString() + "台";
			}
			
			// Setting Length to zero empties the StringBuilder so it can be reused for the second
			// filter.
			stbWhere.Length = 0;
			resultDataRow.Initialize();
			// The total is the number of rows with a non-empty SerialNo, so blank rows are not
			// counted as devices.
			stbWhere.Append("SerialNo <> ''");

			resultDataRow = KittingDataSet.Tables["KittingDataTable"].Select(stbWhere.ToString());

			count = resultDataRow.Length;
			if(count == 0){
				toolStripAll.Text = "全端末数：---台";
			}else{
				toolStripAll.Text = "全端末数：" + count.ToString() + "台";
			}
		}

		//------------------------------------------------------------------
		//
		//	変数名		：RenewStatusCell
		//	機能説明	：キッティング情報のステータスアイコン更新
		//	関数説明	：キッティング情報の該当するシリアル番号のセルを再描画する
		//	入    力		：strSerNo			シリアルナンバー
		//	出    力		：なし
		//	作 成 日	：2011年09月15日木曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void RenewStatusCell(string strSerialNo)
		{
			KittingCommonClass commonClass = new KittingCommonClass();
			
			// The serial number is compared without regard to case, and only the first matching
			// row's Status cell is invalidated, which makes the grid repaint that one cell.
			foreach(DataGridViewRow row in KittingDataGridView.Rows)
			{
				if(row.Cells["SerialNo"].Value.ToString().ToLower() == strSerialNo.ToLower()){
					try 
					{
						// Any exception from the invalidate is swallowed and ends the search, as a
						// successful invalidate also does.
						KittingDataGridView.InvalidateCell(row.Cells["Status"]);
						break;
					}
					catch{
						break;
					}
				}
            }
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：CreateIniToolStripMenuItem_Click
		//	機能説明	：[キッティング情報設定]タブ - [キッティング情報生成]機能
		//					（関数呼び出し処理）
		//	関数説明	：「プロジェクトのパス」/Kittingにキッティング情報、
		//					　「プロジェクトのパス」/Connectionに接続情報を作成する
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年09月21日水曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void KittingCreateInfoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Ini files are generated for each selected row. Both template connection files must
			// exist first, otherwise nothing is deleted or written.
			KittingCommonClass commonClass = new KittingCommonClass();
			
			//　キッティングで使用するネットワーク接続設定ファイルパス確認
			string strSourceWlan = commonClass.GetKittingConnectionWlancfgPath(m_strProjectDir);
			// A missing kitting-side template stops the whole run before any row is touched.
			if(!File.Exists(strSourceWlan))
			{
				LogAdd(2,"","キッティング用ネットワーク接続設定ファイル（"+ strSourceWlan + "）がありません。");
				return;
			}
			
			//　本環境用ネットワーク接続用設定ファイルパス確認
			string strHostWlan = commonClass.GetConnectionWlancfgPath(m_strProjectDir);
			// The production-side template is checked the same way, so both must be present.
			if(!File.Exists(strHostWlan))
			{
				LogAdd(2,"","本環境用接続設定ファイル（"+ strHostWlan + "）がありません。");
				return;
			}
			
			// The red status text stays shown until the loop ends and it is reset to empty.
			StatusViewMessage("接続設定情報生成中・・・" , Color.Red);
			foreach (DataGridViewRow row in KittingDataGridView.SelectedRows)
			{
				// Both ini paths are derived from the row's SerialNo before the row is validated.
				string strKittingSetPath = commonClass.GetKittingIniPath(m_strProjectDir, row.Cells["SerialNo"].Value.ToString());
				string strConnectionSetPath = commonClass.GetConnectionIniPath(m_strProjectDir, row.Cells["SerialNo"].Value.ToString());
				// iniファイルを削除
				File.Delete(strKittingSetPath);
				// Both ini files are deleted before validation, so a row that then fails the
				// required-field check is left with no ini files at all instead of stale ones.
				File.Delete(strConnectionSetPath);
				
				// The filter uses the same quote doubling as the watcher handlers; each matching
				// data row is processed.
				StringBuilder stbWhere = new StringBuilder();			//	検索用文字配列
				stbWhere.Append("SerialNo");
				stbWhere.Append("=");
				stbWhere.Append("'");
				stbWhere.Append(row.Cells["SerialNo"].Value.ToString().Replace("'", "''"));
				stbWhere.Append("'");
						
				DataRow[] resultDataRow = KittingDataSet.Tables["KittingDataTable"].Select(stbWhere.ToString());
				if(resultDataRow.Length > 0){
					foreach(DataRow drow in resultDataRow)
					{
						// Errors from an earlier run are cleared so the grid only shows problems
						// found this time.
						drow.ClearErrors(); 

						// Empty KittingIP and IP are written back into the row as "DHCP", so the
						// grid shows that value afterwards whether or not the row passes
						// validation.
						if(String.IsNullOrEmpty(drow["KittingIP"].ToString()))
							drow["KittingIP"] = "DHCP";
						if(String.IsNullOrEmpty(drow["IP"].ToString()))
							drow["IP"] = 	"DHCP";
						string serialNo = drow["SerialNo"].ToString();

						// All four required columns are checked before giving up, so the user sees
						// an error mark on every empty field, not just the first.
						Boolean errorFlag = false;
						if(String.IsNullOrEmpty(drow["MachineName"].ToString()))
						{
							drow.SetColumnError("MachineName","入力してください"); 
							errorFlag = true;
						}
						if(String.IsNullOrEmpty(drow["MachineNum"].ToString()))
						{
							drow.SetColumnError("MachineNum","入力してください"); 
							errorFlag = true;
						}
						if(String.IsNullOrEmpty(drow["UserName"].ToString()))
						{
							drow.SetColumnError("UserName","入力してください"); 
							errorFlag = true;
						}
						if(String.IsNullOrEmpty(drow["BaseName"].ToString()))
						{
							drow.SetColumnError("BaseName","入力してください"); 
							errorFlag = true;
						}

						// A row with any missing field is logged and skipped; the other selected
						// rows are still generated.
						if(errorFlag)
						{
							LogAdd(2,serialNo,"必要な情報が不足しているため、接続設定ファイルの作成に失敗しました。");
							Application.DoEvents();
							continue;
						}
                    
						// The path is fetched only for the failure message;
						// CreateKittingConnectionIni builds its own file from the project
						// directory and the row.
						string strConnectionIniFile = commonClass.GetKittingIniPath(m_strProjectDir, serialNo);
                    
		                // キッティング環境用接続設定ファイルを生成する
		                if(!CreateKittingConnectionIni(m_strProjectDir,drow))
			                LogAdd(2, serialNo, "キッティング環境用接続設定ファイル（" + strConnectionIniFile + "）の作成に失敗しました。");
	
						// The variable is reused to hold the production-side path for the second
						// failure message.
						strConnectionIniFile = commonClass.GetConnectionIniPath(m_strProjectDir, serialNo);
	  	
		                // 本環境用接続用設定ファイルを生成する
		                if(!CreateConnectionIni(m_strProjectDir,drow))
			                LogAdd(2, serialNo, "本環境用接続設定ファイル（" + strConnectionIniFile + "）の作成に失敗しました。");
	
	
						// 機器設定情報生成	
						CreateKittingSetIni(serialNo, 
												drow["MachineName"].ToString(), 
												drow["MachineNum"].ToString(), 
												drow["UserName"].ToString(), 
												drow["KittingIP"].ToString(), 
												drow["IP"].ToString(), 
												drow["BaseName"].ToString());
						
						// These two update messages are logged after all three generation calls
						// for the serial number have run.
						LogAdd(0,"",commonClass.GetKittingConnectionPath(m_strProjectDir) + "\\" + serialNo + ".ini の内容を更新しました");
						LogAdd(0,"",commonClass.GetConnectionPath(m_strProjectDir) + "\\" + serialNo + ".ini の内容を更新しました");
						Application.DoEvents();
					}
				}
            }
			// Resetting the status text to empty with black color marks the end of generation.
			StatusViewMessage("" , Color.Black);
		}

        private void toolStripProgressBar_Click(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void cbTimeOut_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

		// 端末IP範囲設定DHCPかどうかの判別を行うイベント
        //******************************************************************
        //**
        //** 初期IP設定
        //**
        //******************************************************************
        private void cbIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing DHCP or a fixed range changes whether the host IP range boxes can be
            // edited, so the full enable logic is rerun.
            SetControlStatus();
        }

		
		//------------------------------------------------------------------
		//
		//	変数名		：cbConnectWay_SelectedIndexChanged
		//	機能説明	：通信方式項目の選択変更イベント
		//	関数説明	：通信方式項目の選択変更イベント
		//	入    力		：sender			入力フィールドの名前
		//				：e					入力された情報
		//	出    力		：なし
		//	作 成 日	：2004年7月23日金曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void cbConnectWay_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Every connection method change reruns the full enable logic, so the controls always
			// match the current selection.
			SetControlStatus();
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：SetControlStatus
		//	機能説明	：入力可否確認メソッド
		//	関数説明	：端末情報設定の各項目に対して入力設定可/不可にする
		//	入    力		：なし
		//	出    力		：なし
		//	作 成 日	：2011年09月21日水曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void SetControlStatus()
		{
			// The switch compares the displayed text, so the cases must match the combo items
			// character for character. Text outside these seven cases leaves the earlier enabled
			// states unchanged.
			switch(cbConnectWay.Text)
			{
                // In the SHARE and FTP modes the server account and password are enabled but the
                // root path button is not; in the LMWIN modes it is the other way round, and time
                // sync is enabled as well.
                case "無線LAN(for SHARE)":
                    this.tbServerIP.Enabled = true;
                    this.tbServerAccount.Enabled = true;
                    this.tbServerPasswd.Enabled = true;
                    this.tbRootPath.Enabled = true;
                    this.tbRootPath.Enabled = true;
                    this.btnRootPath.Enabled = false;
                    this.cbIP.Enabled = true;
                    this.cbTimeOut.Enabled = true;
                    this.cbRestore.Enabled = true;
                    this.cbSyncTime.Enabled = false;
                    this.tbSSID.Enabled = true;
                    this.cbSecurityWay.Enabled = true;
                    this.tbPassFrase.Enabled = true;
					break;
                case "無線LAN(for FTP)":
                    this.tbServerIP.Enabled = true;
                    this.tbServerAccount.Enabled = true;
                    this.tbServerPasswd.Enabled = true;
                    this.tbRootPath.Enabled = true;
                    this.tbRootPath.Enabled = true;
                    this.btnRootPath.Enabled = false;
                    this.cbIP.Enabled = true;
                    this.cbTimeOut.Enabled = true;
                    this.cbRestore.Enabled = true;
                    this.cbSyncTime.Enabled = false;
                    this.tbSSID.Enabled = true;
                    this.cbSecurityWay.Enabled = true;
                    this.tbPassFrase.Enabled = true;
					break;
                // The LMWIN modes disable account and password entry; the barcode code in
                // btnPrintParams_Click still appends them for wireless LMWIN.
                case "無線LAN(for LMWIN)":
                    this.tbServerIP.Enabled = true;
                    this.tbServerAccount.Enabled = false;
                    this.tbServerPasswd.Enabled = false;
                    this.tbRootPath.Enabled = true;
                    this.tbRootPath.Enabled = true;
                    this.btnRootPath.Enabled = true;
                    this.cbIP.Enabled = true;
                    this.cbTimeOut.Enabled = true;
                    this.cbRestore.Enabled = true;
                    this.cbSyncTime.Enabled = true;
                    this.tbSSID.Enabled = true;
                    this.cbSecurityWay.Enabled = true;
                    this.tbPassFrase.Enabled = true;
					break;
                // Cradle modes have no wireless settings, so SSID, security method and passphrase
                // are disabled.
                case "LANクレードル(for SHARE)":
                    this.tbServerIP.Enabled = true;
                    this.tbServerAccount.Enabled = true;
                    this.tbServerPasswd.Enabled = true;
                    this.tbRootPath.Enabled = true;
                    this.tbRootPath.Enabled = true;
                    this.btnRootPath.Enabled = false;
                    this.cbIP.Enabled = true;
                    this.cbTimeOut.Enabled = true;
                    this.cbRestore.Enabled = true;
                    this.cbSyncTime.Enabled = false;
                    this.tbSSID.Enabled = false;
                    this.cbSecurityWay.Enabled = false;
                    this.tbPassFrase.Enabled = false;
					break;
                case "LANクレードル(for FTP)":
                    this.tbServerIP.Enabled = true;
                    this.tbServerAccount.Enabled = true;
                    this.tbServerPasswd.Enabled = true;
                    this.tbRootPath.Enabled = true;
                    this.tbRootPath.Enabled = true;
                    this.btnRootPath.Enabled = false;
                    this.cbIP.Enabled = true;
                    this.cbTimeOut.Enabled = true;
                    this.cbRestore.Enabled = true;
                    this.cbSyncTime.Enabled = false;
                    this.tbSSID.Enabled = false;
                    this.cbSecurityWay.Enabled = false;
                    this.tbPassFrase.Enabled = false;
					break;
                case "LANクレードル(for LMWIN)":
                    this.tbServerIP.Enabled = true;
                    this.tbServerAccount.Enabled = false;
                    this.tbServerPasswd.Enabled = false;
                    this.tbRootPath.Enabled = true;
                    this.tbRootPath.Enabled = true;
                    this.btnRootPath.Enabled = true;
                    this.cbIP.Enabled = true;
                    this.cbTimeOut.Enabled = true;
                    this.cbRestore.Enabled = true;
                    this.cbSyncTime.Enabled = true;
                    this.tbSSID.Enabled = false;
                    this.cbSecurityWay.Enabled = false;
                    this.tbPassFrase.Enabled = false;
					break;
                // The USB cradle mode also disables the server IP and the IP mode, since no
                // network settings apply to it.
                case "USBクレードル(for LMWIN)":
                    this.tbServerIP.Enabled = false;
                    this.tbServerAccount.Enabled = false;
                    this.tbServerPasswd.Enabled = false;
                    this.tbRootPath.Enabled = true;
                    this.tbRootPath.Enabled = true;
                    this.btnRootPath.Enabled = true;
                    this.cbIP.Enabled = false;
                    this.cbTimeOut.Enabled = true;
                    this.cbRestore.Enabled = true;
                    this.cbSyncTime.Enabled = true;
                    this.tbSSID.Enabled = false;
                    this.cbSecurityWay.Enabled = false;
                    this.tbPassFrase.Enabled = false;
					break;
			}
			// The host IP range boxes are editable only when the IP mode combo is enabled and not
			// set to "DHCP"; with USB cradle both boxes end up disabled whatever the combo shows.
			if(cbIP.Enabled)
			{
                if (this.cbIP.Text == "DHCP")
                {
                    this.tbHTStartIP.Enabled = false;
                    this.tbHTEndIP.Enabled = false;
                }
                else
                {
                    this.tbHTStartIP.Enabled = true;
                    this.tbHTEndIP.Enabled = true;
                }
			}
			else
			{
				tbHTStartIP.Enabled = false;
				tbHTEndIP.Enabled = false;
			}
			
			// This block runs after the switch and overrides it: the passphrase and its label are
			// enabled only when security is enabled and set to something other than its first
			// item.
			if(cbSecurityWay.SelectedIndex == 0 | !cbSecurityWay.Enabled)
			{
				tbPassFrase.Enabled = false;
				label8.Enabled = false;
			}
			else
			{
                tbPassFrase.Enabled = true;
                label8.Enabled = true;
			}
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：groupBox2_Enter
		//	機能説明	：拠点情報設定タブ：【スキャナーモード】タブ - [機種情報]
		//					イベント
		//	関数説明	：なし
		//	入    力		：sender			入力フィールドの名前
		//				：e					入力された情報
		//	出    力		：なし
		//	作 成 日	：2004年8月12日木曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------
		private void groupBox2_Enter(object sender, System.EventArgs e)
		{
		
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：LoglistView_DoubleClick
		//	機能説明	：ログリストクリック時の処理
		//	関数説明	：ログリストに記録されているシリアルNoがある場合
		//					そのシリアルNoを選択状態にする
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2011年04月27日水曜日
		//	変 更 日	：
		//	Ｓ Ｃ Ｒ	：
		//------------------------------------------------------------------		
		private void LoglistView_DoubleClick(object sender, System.EventArgs e)
		{
			// キッティング情報設定シートの全行について、未選択状態にする
			foreach (DataGridViewRow row in this.KittingDataGridView.Rows)
			{
				// Every row is deselected first, so a double-click on a log entry without a serial
				// number leaves the kitting grid with nothing selected.
				row.Selected = false;
			}
			
			// Only a single selected log item is used. Its second subitem is the serial column,
			// the same column SaveLogMenuItem_Click writes as the second CSV field.
			if(LoglistView.SelectedItems.Count == 1)
			{
				string strSerNo = LoglistView.SelectedItems[0].SubItems[1].Text;
				if(!String.IsNullOrEmpty(strSerNo))
				{
					// キッティング情報設定シートのシリアルNo列にログリストで選択したシリアルNoがないかを検索する
					foreach (DataGridViewRow row in this.KittingDataGridView.Rows)
					{
						// Unlike RenewStatusCell this comparison is case-sensitive, and only the
						// first matching row is selected.
						if (row.Cells["SerialNo"].Value.ToString() == strSerNo)
						{
							// もしログリストで選択したシリアルNoがあったら、そのシリアルNoを持つ行を選択状態にする
							row.Selected = true;
							// 選択していたら抜ける
							break;
						}
					}
				}
			}
		}
		
		//------------------------------------------------------------------
		//
		//	変数名		：btnPrintParams_Click
		//	機能説明	：端末情報印刷機能
		//	関数説明	：端末情報印刷機能
		//	入    力		：sender			イベントの発生源
		//				：e					イベント発生時のデータ
		//	出    力		：なし
		//	作 成 日	：2004年7月23日金曜日
		//	変 更 日	：　2004年8月12日木曜日
		//	Ｓ Ｃ Ｒ	：　Ｄ０１３
		//------------------------------------------------------------------
		private void btnPrintParams_Click(object sender, System.EventArgs e)
		{
			
			// The current settings are encoded into barcode segments and into text lines for the
			// printout. Any validation failure logs an error and returns before the print preview
			// opens.
			KittingCommonClass commonClass= new KittingCommonClass();
			// 印刷用クリア
			strInfoPrint.Clear();
			// strInfoPrint is rebuilt from scratch on each click, starting with the fixed format
			// line.
			strInfoPrint.Add("フォーマットバージョン：1.00");
			// Ten segment buffers are used, one per possible barcode. Each filled segment starts
			// with its two-hex-digit code, 01 to 0A, and segments that stay empty are dropped
			// later.
			StringBuilder[] tempStr = new StringBuilder[10];
			for(int i=0;i<10;i++)
			{
				tempStr[i]= new StringBuilder(1024);
			}
			
			// フォーマットバージョン：16進数（固定値）
			tempStr[0].Append("01");
			// 通信方式：16進数
			switch(cbConnectWay.SelectedIndex)
			{
                // Each connection method index maps to a two-character code in segment 01; an
                // index outside 0 to 6 appends no code and no print line.
                case 0:
                    this.strInfoPrint.Add("通信方式：無線LAN(for SHARE)");
                    tempStr[0].Append("10");
					break;
                case 1:
                    this.strInfoPrint.Add("通信方式：無線LAN(for FTP)");
                    tempStr[0].Append("12");
					break;
                case 2:
                    this.strInfoPrint.Add("通信方式：無線LAN(for LMWIN)");
                    tempStr[0].Append("11");
					break;
                case 3:
                    this.strInfoPrint.Add("通信方式：LANクレードル(for SHARE)");
                    tempStr[0].Append("20");
					break;
                case 4:
                    this.strInfoPrint.Add("通信方式：LANクレードル(for FTP)");
                    tempStr[0].Append("22");
					break;
                case 5:
                    this.strInfoPrint.Add("通信方式：LANクレードル(for LMWIN)");
                    tempStr[0].Append("21");
					break;
                case 6:
                    this.strInfoPrint.Add("通信方式：USBクレードル(for LMWIN)");
                    tempStr[0].Append("01");
					break;
			}
			
			// 拡張パラメータは今のところなし
			tempStr[0].AppendFormat("000");
			
			// 自動復旧：1:する ０:しない：16進数
            if (cbRestore.SelectedIndex == 0)
            {
                // Auto-recovery adds one digit: 1 for the first combo item, 0 otherwise.
                tempStr[0].Append("1");
                strInfoPrint.Add("自動復旧：する");
            }
            else
            {
                tempStr[0].Append("0");
                strInfoPrint.Add("自動復旧：しない");
            }
            // 日時同期：1:する ０:しない：16進数
            if (cbSyncTime.Enabled)
            {
                // The time-sync digit is 1 only when sync is enabled and its first item is chosen.
                // A disabled control always gives 0 and adds no print line.
                if (cbSyncTime.SelectedIndex == 0)
                {
                    tempStr[0].Append("1");
                    strInfoPrint.Add("日時同期：する");
                }
                else
                {
                    tempStr[0].Append("0");
                    strInfoPrint.Add("日時同期：しない");
                }
            }
            else
            {
                // When time sync does not apply, a 0 is still written so the following fields keep
                // their position in segment 01.
                tempStr[0].Append("0");
            }

			
			// キッティングルートパス情報ドライブレター抽出処理
            string drvLetter = "-";

            // For C:\Kit the root is C:\ and the letter is C. If extracting the root throws, for
            // example on an empty path, the exception is swallowed and "-" is kept.
            try
            {
                string strDrt = Path.GetPathRoot(tbRootPath.Text.ToString());
                // Substring(0, 1) throws on an empty root, which the catch also turns into the "-"
                // default.
                drvLetter = strDrt.Substring(0, 1);
            }
            catch
            {
            }
            
			// ドライブレターを記録
			tempStr[0].Append(drvLetter);

			// The default of eight dashes remains only if GetFileName throws. A path ending in a
			// separator gives an empty name instead.
			string strKittingRootPath = "--------";
            // キッティングルートパスパスディレクトリ名抽出
            try
            {
                // Only the last path component is encoded, so C:\Work\Kit contributes "Kit". With
                // the fields before it, segment 01 for index 1, recovery on, sync off would read
                // 011200010CKit.
                strKittingRootPath = Path.GetFileName(tbRootPath.Text.ToString());
            }
            catch
            {
            }
 
            // 長さチェック
			if(strKittingRootPath.Length > 16)
			{
				// A name longer than 16 characters aborts the whole print, leaving the earlier
				// strInfoPrint lines in place but showing no preview.
				LogAdd(2,"-----","キッティングルートパスで指定できるディレクトリ名は最大16文字までです");
				return;
			}
			
			// キッティングルートパスパスをバーコード印字用情報へ設定
			tempStr[0].Append(strKittingRootPath);
			strInfoPrint.Add("キッティングルート：" + tbRootPath.Text);
			
			// 「lmu_mthost_l.dll」がサポートしない場合、これらの項目をバーコードに印刷する必要がありません
			if(cbConnectWay.SelectedIndex != 6)
			{
				// サーバIP番号情報
				tempStr[1].Append("02");
				// ExchangeIPTo16 returning an empty string is taken as an unparsable address, and
				// the print is aborted.
				string strSerIP = commonClass.ExchangeIPTo16(tbServerIP.Text.ToString());
				// The same check applies to every IP field below: the first bad address stops the
				// print with an error log entry.
				if(string.IsNullOrEmpty(strSerIP)){
					LogAdd(2,"-----","サーバアドレスがIPとして認識できません。");
					return;
				}
				// サーバIPアドレス
				tempStr[1].Append(strSerIP);
				// サーバIPアドレスを印刷用情報設定
				strInfoPrint.Add("サーバIP：" + tbServerIP.Text);
			}
			
			// 「lmu_mthost_l.dll」がサポートしない場合、これらの項目をバーコードに印刷する必要がありません
			if(cbConnectWay.SelectedIndex != 6)
			{
				// Segment 03 is a mode digit followed by two address fields of eight characters
				// each.
				tempStr[2].AppendFormat("03");
				//　端末への初期IP設定（16進数）
				if(cbIP.SelectedIndex == 0)
				{
					// DHCPを選択している場合
					tempStr[2].Append("0");
					// With DHCP both addresses are written as eight zeros, so the segment keeps
					// the same length in both modes.
					string strNullIP = "00000000";
					tempStr[2].Append(strNullIP);
					tempStr[2].Append(strNullIP);
					strInfoPrint.Add("初期IP設定：DHCP");
				}
				else
				{
					// DHCPを選択していない場合
					tempStr[2].Append("1");
					// In fixed mode, start and end addresses are converted separately and each
					// must convert, otherwise the print stops.
					string strStartIP = commonClass.ExchangeIPTo16(tbHTStartIP.IPText.ToString());
			        if(string.IsNullOrEmpty(strStartIP)){
						LogAdd(2,"-----","固定IP範囲設定:開始IPアドレスがIPとして認識できません。");
						return;
					}
					string strEndIP = commonClass.ExchangeIPTo16(tbHTEndIP.IPText.ToString());
			        if(string.IsNullOrEmpty(strEndIP)){
						LogAdd(2,"-----","固定IP範囲設定:終了IPアドレスがIPとして認識できません。");
						return;
					}
					tempStr[2].Append(strStartIP);
					tempStr[2].Append(strEndIP);
					strInfoPrint.Add("初期IP設定：" + tbHTStartIP.IPText + "～" + tbHTEndIP.IPText);
				}
			}

			// サーバアカウント	16進数（文字列数最大16バイト）
			// PrintParamTable.ModeParamtable[3]
			if(cbConnectWay.SelectedIndex == 0 ||
			cbConnectWay.SelectedIndex == 1 ||
			cbConnectWay.SelectedIndex == 2 ||
			cbConnectWay.SelectedIndex == 3 ||
			cbConnectWay.SelectedIndex == 4)
			{
				// Account segment 04 is written for indexes 0 to 4; LAN cradle LMWIN and USB
				// cradle have none. More than 16 characters aborts the print.
				tempStr[3].Append("04");
				if(tbServerAccount.Text.Length > 16)
				{
					LogAdd(2,"-----","サーバアカウントの最大文字数は16文字までです。");
					return;
				}

				tempStr[3].Append(tbServerAccount.Text);
	            // For wireless LMWIN the account is still encoded into the barcode but left out of
	            // the printed text.
	            if (cbConnectWay.SelectedIndex != 2)
                    strInfoPrint.Add("サーバアカウント：" + tbServerAccount.Text);
			}
			
			// サーバパスワード	16進数（文字列数最大16バイト）
			// PrintParamTable.ModeParamtable[4]
			if(cbConnectWay.SelectedIndex == 0 ||
			   cbConnectWay.SelectedIndex == 1 ||
			   cbConnectWay.SelectedIndex == 2 ||
			   cbConnectWay.SelectedIndex == 3 ||
			   cbConnectWay.SelectedIndex == 4)
			{
				// Password segment 05 follows the same index and length rules as the account; the
				// printed text shows only asterisks.
				tempStr[4].Append("05");
				if(tbServerPasswd.Text.Length > 16)
				{
					LogAdd(2,"-----","サーバパスワードの最大文字数は16文字までです。");
					return;
				}
				tempStr[4].Append(tbServerPasswd.Text);
                // Wireless LMWIN again encodes the password without adding a print line.
                if (cbConnectWay.SelectedIndex != 2)
                    strInfoPrint.Add("サーバパスワード：**********");
			}

			//　以下は無線の場合のみの設定になります
			// セキュリティ方式
            // PrintParamTable.ModeParamtable[5]
			if(cbConnectWay.SelectedIndex == 0 ||
			   cbConnectWay.SelectedIndex == 1 ||
			   cbConnectWay.SelectedIndex == 2)
			{
				// Segment 06 is used only for the three wireless modes: a security digit, 0 for
				// the first item and 1 otherwise, followed directly by the SSID text with no
				// length check here.
				tempStr[5].Append("06");
				if(cbSecurityWay.SelectedIndex == 0)
				{
					tempStr[5].Append("0");
					strInfoPrint.Add("セキュリティ方式：なし");
				}
				else
				{
					tempStr[5].Append("1");
					strInfoPrint.Add("セキュリティ方式：WPA+PSK");
				}

				// SSID	16進数（文字列数最大32バイト）
				// PrintParamTable.ModeParamtable[6]
				tempStr[5].Append(tbSSID.Text);
				strInfoPrint.Add("SSID：" + tbSSID.Text);
			}

			// パスフレーズ
			// PrintParamTable.ModeParamtable[7]~[19]
			if(cbConnectWay.SelectedIndex == 0 ||
			   cbConnectWay.SelectedIndex == 1 ||
			   cbConnectWay.SelectedIndex == 2)
			{
				if(tbPassFrase.Enabled)
				{
					// When the passphrase is enabled it is passed through EncodeToCrypt, and the
					// result is spread over segments 07 to 0A.
					string key32 = commonClass.EncodeToCrypt(tbPassFrase.Text.ToString());
					
					strInfoPrint.Add("パスフレーズ：**********");
					
					// 暗号化したパスフレーズを16文字ずつバーコード用の文字列群に分割
					for(int i=0;i<4;i++)
					{
						try
						{
							string value;
							// Slices are 16 characters each. For a 40-character result the pieces
							// are 16, 16 and 8 characters; at i = 3 Substring gets a negative
							// length and throws, and the catch ends the loop.
							if(key32.Length - 16 * i > 16)
							{
								value = key32.Substring(16 * i,16);
							}
							else
							{
								// This takes the remainder; when the length is an exact multiple
								// of 16 the remainder is empty and the loop stops at the next
								// check.
								value = key32.Substring(16 * i,key32.Length - 16 * i);
							}
							if(string.IsNullOrEmpty(value))
							{
								// 空なら終了
								break;
							}
							// コードを記録
							tempStr[6+i].AppendFormat("{0:X2}",(7+i));
							// {0:X2} writes codes 07, 08, 09 and 0A for i from 0 to 3, so the
							// fourth slice is tagged 0A, not 10.
							tempStr[6+i].Append(value);
						}
						catch
						{
							// An exception here ends the split, so only the slices already
							// appended are printed.
							break;
						}
					}
				}
			}
			
			// バーコード印刷有効数を初期化
			for(int i=0;i<10;i++)
			{
				// The old builders are emptied before the array is refilled; strEnableBarcode must
				// already hold ten non-null builders.
				strEnableBarcode[i].Length =0;
			}
			// m_EnableBarcode becomes the count of non-empty segments after the compaction below.
			m_EnableBarcode = 0;
			// 有効バーコードを検索
			for(int i=0;i<10;i++)
			{
				// Empty segments are skipped and the others move to the front in code order; for
				// USB cradle only segment 01 survives, giving a count of 1.
				if(tempStr[i].Length != 0)
				{
					// The array slot now refers to the tempStr builder itself rather than a copy,
					// so the Insert below changes that builder.
					strEnableBarcode[m_EnableBarcode] = tempStr[i];
					m_EnableBarcode++;
				}
			}

			string bclen;
			for(int i=0;i<m_EnableBarcode;i++)
			{
				// バーコード開始コード付加下処理をする
				bclen = string.Format("K1{0:X2}", m_EnableBarcode);
				// Each barcode gets the same prefix: K1 plus the total count in two hex digits, so
				// three barcodes each start with K103.
				strEnableBarcode[i].Insert(0,bclen);
			}
			
			// 印刷プレビューで開始(開始行番号、終了行番号は使用しない）
			PrintPreviewDialog printedit = new PrintPreviewDialog();
			// The dialog previews printDocument, whose page handler reads strEnableBarcode,
			// m_EnableBarcode and strInfoPrint as filled above.
			printedit.Document = printDocument; 
	        printedit.ShowIcon = false;
	        printedit.TopLevel = true;
			// Monoのプレビュー画面の印刷ボタン（ツールバーの先頭）は印刷しないため、ここでプリンタへ印刷する
			foreach (Control ctrl in printedit.Controls)
			{
				// A handler is hooked onto the preview toolbar's button clicks; a new dialog is
				// created on each click, so handlers do not pile up across prints.
				ToolBar toolBar = ctrl as ToolBar;
				if (toolBar != null)
				{
					// Only the first toolbar button, the print button, takes this path.
					toolBar.ButtonClick += delegate(object s, ToolBarButtonClickEventArgs ev)
					{
						// The page images from the preview are printed instead of the document
						// being rendered again for the printer, so paper output matches the
						// preview's positions and sizes.
						if (toolBar.Buttons.IndexOf(ev.Button) == 0)
						{
							// Monoのプリンタ出力では文字の位置と大きさがずれるため、プレビューと同じページ画像を印刷する
							PreviewPrintController previewController = new PreviewPrintController();
							// Printing through a PreviewPrintController renders each page to an
							// image instead of sending it to a printer.
							printDocument.PrintController = previewController;
							printDocument.Print();
							// The page images are collected once. The second PrintDocument then
							// prints one image per page, stretched to PageBounds.
							PreviewPageInfo[] pages = previewController.GetPreviewPageInfo();
							int nPage = 0;
							PrintDocument printPages = new PrintDocument();
							// StandardPrintController sends the output straight to the printer
							// without a progress dialog.
							printPages.PrintController = new StandardPrintController();
							printPages.PrintPage += delegate(object s2, PrintPageEventArgs e2)
							{
								// nPage is captured by the delegate, so each PrintPage call draws
								// the next image in order.
								e2.Graphics.DrawImage(pages[nPage].Image, e2.PageBounds);
								nPage++;
								// HasMorePages stays true until every captured page has been
								// printed, so one image gives exactly one page.
								e2.HasMorePages = nPage < pages.Length;
							};
							printPages.Print();
						}
					};
				}
			}
			// ShowDialog blocks until the preview is closed, and only then is the dialog disposed.
			printedit.ShowDialog();
			printedit.Dispose();
		}
	}
}
