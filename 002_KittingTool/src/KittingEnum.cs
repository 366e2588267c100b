namespace KittingTool
{
	/// <summary>
	/// ログの種類（imageNotifyList のインデックス：MainForm_Load で登録する順）
	/// </summary>
	public enum KITTING
	{
		NORMAL = 0,		// 情報
		WARNING = 1,	// 警告
		ERROR = 2		// 失敗
	}

	/// <summary>
	/// 端末の状態（imageStatusList のインデックス）
	/// </summary>
	public enum dataStatusImage
	{
		KITTING_INIT = 0,	// 接続設定ファイル未生成
		KITTING_NONE = 1,	// 生成済み、キッティング未開始
		KITTING_START = 2,	// キッティング中
		KITTING_DONE = 3	// キッティング完了
	}
}
