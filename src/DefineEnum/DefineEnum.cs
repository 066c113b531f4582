using UnityEngine;

//ゲーム情報ミッション
namespace DefineEnum {
	//ミッション
	//--Override by PMod for added stages
	public enum GAMEINFO_MIS {
		/// <summary>
		/// Values are matched by position with GAMEINFO_MIS_ORIG, so both lists must keep the same
		/// length and order. Entries here are only renamed.
		/// </summary>
		GAMEINFO_MIS_00 = 0,    //(0) default
		MAS1,
		MAS2,
		/// <summary>
		/// MAS4 comes before MAS3, so MAS4 is 3 and MAS3 is 4. Keep this order, because the numbers
		/// count and not the names.
		/// </summary>
		MAS4,
		MAS3,
		MAS5,
		MAS6,
		MAS7,
		MAS8,
		MAS9,
		MTM,
		CANCER,     //(11) 大熊
		CYGNUS,
		/// <summary>
		/// Unnamed placeholder that holds slot 13, so CORONA stays at 14.
		/// </summary>
		GAMEINFO_MIS_13,
		CORONA,     //(14) 王冠
		PISCES,
		VIRGO,      //(16) 乙女
		URSA,       //(17)
		GEMINI,     //(18) 双子
		TAURUS,     //(19) 牛

		/// <summary>
		/// Placeholder that holds slot 20, so NORTH_STAR stays at 21.
		/// </summary>
		GAMEINFO_MIS_20,

		NORTH_STAR, //北極星          (21)
		ETERNAL1,   //永遠の一人    (22)

		ETERNAL2,   //(23) 永遠の二人
		ETERNAL3,   //(24) 永遠の三人

		GAMEINFO_MIS_SHOPDEMO,  //(25)

		/// <summary>
		/// Slots 26 and 27 are kept only so TUTORIAL lands on 28.
		/// </summary>
		GAMEINFO_MIS_26,
		GAMEINFO_MIS_27,

		TUTORIAL,               //(28) チュートリアル

		ENDING,     //(29) エンディング

		GAMEINFO_MIS_LOAD,
		/// <summary>
		/// Versus slots run from 31 (VS_00) to 38 (VS_07).
		/// </summary>
		GAMEINFO_VS_00,
		GAMEINFO_VS_01,
		GAMEINFO_VS_02,
		GAMEINFO_VS_03,
		GAMEINFO_VS_04,
		GAMEINFO_VS_05,
		GAMEINFO_VS_06,
		GAMEINFO_VS_07,
		GAMEINFO_MIS_GAMESHOW,
		GAMEINFO_TEST_00,
		GAMEINFO_TEST_01,
		GAMEINFO_TEST_02,
		GAMEINFO_TEST_03,

		/// <summary>
		/// Counts every entry above it: 44. It is one past GAMEINFO_TEST_03 (43).
		/// </summary>
		GAMEINFO_MIS_MAX,        //最大

		//子カテゴリ数
		GAMEINFO_MIS_1P_MAX = TUTORIAL,
	}

	/// <summary>
	/// Same numbering as GAMEINFO_MIS, but with the plain numbered names. Casting between the two
	/// keeps the same value.
	/// </summary>
	public enum GAMEINFO_MIS_ORIG {
		GAMEINFO_MIS_00 = 0,	//(0) default
		GAMEINFO_MIS_01,
		GAMEINFO_MIS_02,
		GAMEINFO_MIS_03,
		GAMEINFO_MIS_04,
		GAMEINFO_MIS_05,
		GAMEINFO_MIS_06,
		GAMEINFO_MIS_07,
		GAMEINFO_MIS_08,
		GAMEINFO_MIS_09,
		GAMEINFO_MIS_10,
		GAMEINFO_MIS_11,    //(11) 大熊
		GAMEINFO_MIS_12,
		GAMEINFO_MIS_13,
		GAMEINFO_MIS_14,    //(14) 王冠
		GAMEINFO_MIS_15,
		GAMEINFO_MIS_16,    //(16) 乙女
		GAMEINFO_MIS_17,    //(17)
		GAMEINFO_MIS_18,    //(18) 双子
		GAMEINFO_MIS_19,    //(19) 牛

		GAMEINFO_MIS_20,

		GAMEINFO_MIS_21,    //北極星          (21)
		GAMEINFO_MIS_22,    //永遠の一人    (22)

		GAMEINFO_MIS_23,    //(23) 永遠の二人
		GAMEINFO_MIS_24,    //(24) 永遠の三人

		GAMEINFO_MIS_SHOPDEMO,  //(25)

		GAMEINFO_MIS_26,
		GAMEINFO_MIS_27,

		GAMEINFO_MIS_TUTORIAL,  //(28) チュートリアル

		GAMEINFO_MIS_ENDING,    //(29) エンディング

		GAMEINFO_MIS_LOAD,
		GAMEINFO_VS_00,
		GAMEINFO_VS_01,
		GAMEINFO_VS_02,
		GAMEINFO_VS_03,
		GAMEINFO_VS_04,
		GAMEINFO_VS_05,
		GAMEINFO_VS_06,
		GAMEINFO_VS_07,
		GAMEINFO_MIS_GAMESHOW,
		GAMEINFO_TEST_00,
		GAMEINFO_TEST_01,
		GAMEINFO_TEST_02,
		GAMEINFO_TEST_03,

		/// <summary>
		/// Also 44; it must equal GAMEINFO_MIS.GAMEINFO_MIS_MAX.
		/// </summary>
		GAMEINFO_MIS_MAX,        //最大

		//子カテゴリ数
		GAMEINFO_MIS_1P_MAX = GAMEINFO_MIS_TUTORIAL,
	}

	//遊びモード
	//--No Changes by PMod
	public enum GAMEINFO_MODE {
		GAMEINFO_MODE_1P,	//1人プレイ
		GAMEINFO_MODE_VS,	//2妙対戦
    }

	//分割
	//--No Changes by PMod
	public enum GAMEINFO_SEP {
		GAMEINFO_SEP_UD,		//上下
		GAMEINFO_SEP_LR,		//左右
    }

	//リザルト遷移先
	//--No Changes by PMod
	public enum GAMEINFO_RESULT {
		GAMEINFO_RESULT_EXIT=0,		//離脱
		GAMEINFO_RESULT_GAMEOVER,	//ゲームオーバー
		GAMEINFO_RESULT_CLEAR,		//ゲームクリア
    }

	//状態
	//--No Changes by PMod
	public enum GAMEINFO_STATE {
		GAMEINFO_STATE_PLAY,	//プレイ
		GAMEINFO_STATE_GAMEOVER,//ゲームオーバー
		GAMEINFO_STATE_GAMECLEAR,//クリア
		GAMEINFO_STATE_VS_RESULT,//対戦リザルト
		GAMEINFO_STATE_DEMO,	//デモ
		GAMEINFO_STATE_PLAYDEMO,	//プレイデモ
		GAMEINFO_STATE_VS_EXIT,	//2プレイ離脱
		GAMEINFO_STATE_1P_EXIT,	//1プレイ離脱
		GAMEINFO_STATE_EXIT,	//ウィンドウ離脱
		GAMEINFO_STATE_TUTO_TITLE,	//チュートリアルタイトルから
		GAMEINFO_STATE_MAX,		//最大
	}
}
