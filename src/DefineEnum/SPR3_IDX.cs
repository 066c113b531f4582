using UnityEngine;

//独自カメラ用スプライトインデックス
namespace DefineEnum {
	//達成時間熊
	//--No Changes by PMod
	public enum SPR3_IDX {
		/// <summary>
		/// Values index the sprite list in this order. Adding a member anywhere but the end shifts
		/// every later index.
		/// </summary>
		SPR_IDX_DIAL = 0,		// 時計(時音符)
		SPR_IDX_DIAL_B,			// 時計(時音符)
		SPR_IDX_NOWFRAME,		// 現在体長フレーム
		SPR_IDX_OUJI_KUMO,		// オウジ枠
		SPR_IDX_OUJI_BACK,		// オウジ背景
		SPR_IDX_UNIT_M,			// 単位M
		SPR_IDX_UNIT_CM,		// 単位CM
		SPR_IDX_UNIT_MM,		// 単位MM
		SPR_IDX_SIZE_NUM_L,		// 体長用数字ラージ
		SPR_IDX_SIZE_NUM_M,		// 体長用数字ミドル
		SPR_IDX_SIZE_NUM_S,		// 体長用数字スモール
		SPR_IDX_ARROW_L,		// 目印矢印（左）
		SPR_IDX_ARROW_R,		// 目印矢印（右）
		/// <summary>
		/// The six FUKI slots (13 to 18) are consecutive. Keep them together if code steps through
		/// them by offset.
		/// </summary>
		SPR_IDX_FUKI_UP,
		SPR_IDX_FUKI_DW,
		SPR_IDX_FUKI_LU,
		SPR_IDX_FUKI_RU,
		SPR_IDX_FUKI_LD,
		SPR_IDX_FUKI_RD,
		SPR_IDX_PAUSE_BACK,		// 一時停止
		SPR_IDX_SKIP_MARK,		// スキップ表示

		/// <summary>
		/// These entries come after SKIP_MARK (20), so inserting here moves the test slots that
		/// follow.
		/// </summary>
		SPR_IDX_PAUSE_MAKIKOMI_RANKING,
		SPR_IDX_PAUSE_MAKIKOMI_COUNT,
		SPR_IDX_PAUSE_MAKIKOMI_UNIT,
		SPR_IDX_MAKIKOMI_CUR_L,
		SPR_IDX_MAKIKOMI_CUR_S,

		//ウエストサイズ調整
		SPR_IDX_TRIAL_SIZE,

		//もののなまえ
		SPR_IDX_TEST_MONO_NAME,
		//タイマーを変更できるウエストの波紋
		SPR_IDX_TEST,
	}

	//達成時間熊
	//--No Changes by PMod
	public enum SPR4_IDX {
		/// <summary>
		/// The four target size slots, 0 to 3, in order.
		/// </summary>
		SPR_IDX_TGTSIZE_NUM = 0,	// 目標体長用数字
		SPR_IDX_TGTSIZE_M,			// 目標体長　M
		SPR_IDX_TGTSIZE_CM,			// 目標体長 cm
		SPR_IDX_TGTSIZE_PERIOD,		// 目標体長　
    }

	//達成時間熊
	//--No Changes by PMod
	public enum SPR5_IDX {
		/// <summary>
		/// Index order must match the sprite list; C, L and R take 0 to 2.
		/// </summary>
		SPR_IDX_MSGWND_C = 0,		// 押したらボタン長方形消える：真ん中
		SPR_IDX_MSGWND_L,			// 押したらボタン長方形消える：左端
		SPR_IDX_MSGWND_R,			// 押したらボタン長方形消える：右端
		SPR_IDX_KING_FACE,			// キング体の顔
		SPR_IDX_KING_BACK,			// キング体の顔下地ソフマップ
		SPR_IDX_MONONAME_BASE,		// もののなまえ仮
		SPR_IDX_WHIRLPOOL,			// 波紋
		/// <summary>
		/// TIME_10 and TIME_1 are 7 and 8, the elapsed pair. R_10 and R_1 are 9 and 10, the
		/// remaining pair.
		/// </summary>
		SPR_IDX_TIME_10,			// 制限時間熊　Clear:50 00:10.00
		SPR_IDX_TIME_1,				// 制限時間熊　Clear:50 00:01.00
		SPR_IDX_TIME_R_10,			// 制限時間熊　残り:00 00:10.00
		SPR_IDX_TIME_R_1,			// 制限時間熊　残り:00 00:01.00
		SPR_IDX_KING_FACE_MASK,		// 王の顔マスク
		SPR_IDX_WARNING01,			// 警告Icon（色変化）
		SPR_IDX_WARNING02,			// 警告Icon（色一定）
		SPR_IDX_WARNING_MSG,		// 警告文表示部
		SPR_IDX_WARNTEXTBG,			// 警告メッセージ背景
		SPR_IDX_PAUSE_FONTBACK,		// 縦型敵 Max表示に使用しちゃう旧「一時停止」
		SPR_IDX_PAUSE_OUJISEI,		// 達成熊
		/// <summary>
		/// KING_MOUTH, KING_MOUTH1 and KING_MOUTH2 are consecutive (18 to 20).
		/// </summary>
		SPR_IDX_KING_MOUTH,			// 達成熊
		SPR_IDX_KING_MOUTH1,		// 達成熊
		SPR_IDX_KING_MOUTH2,		// 達成熊
		SPR_IDX_KING_ANG,			// 怒り口計
		SPR_IDX_KING_EYE,			// 睨み目計
		SPR_IDX_KING_SMILE1,		// 微笑み顔
		SPR_IDX_KING_SMILE2,		//ニッコリ顔
		SPR_IDX_KING_SMILE_MOU1,	// 微笑み口1枚目
		SPR_IDX_KING_SMILE_MOU2,	// 微笑み口2枚目
		SPR_IDX_KING_SMILE_MOU3,	// 微笑み口3枚目
		SPR_IDX_KING_NIJI,			//　王の虹ぽいなんかのアルファスプライト
    }
}
