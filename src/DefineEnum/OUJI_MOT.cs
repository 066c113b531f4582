using UnityEngine;

//オウジセイモーション
namespace DefineEnum {
	//オウジMAT連番			※タイトル順とは異なるので注意！！
	//--Changed by PMod
	public enum OUJI_MOT {
		/// <summary>
		/// Set to -1 so the real motions start at 0 (STOP1). Code that indexes with this value must
		/// check for None first.
		/// </summary>
		None = -1,
		OUJI_MOT_STOP1,				//立ち待機１
		OUJI_MOT_STOP2,				//立ち待機２

		/// <summary>
		/// Values follow the motion data order, not the title order. Inserting a member shifts
		/// every motion after it.
		/// </summary>
		OUJI_MOT_WALK_SLOW,			//0.6倍速度左右後歩き
		OUJI_MOT_WALK_F,				//歩き
		OUJI_MOT_WALK_B,				//後退り

		OUJI_MOT_WALK_R_SIDE,		//右カニ歩き
		OUJI_MOT_WALK_L_SIDE,		//左カニ歩き

		OUJI_MOT_DASH_START,			//走りはじめ
		OUJI_MOT_DASH,					//走り
		OUJI_MOT_DASH_END,			//走り終わり

		OUJI_MOT_SLOPE,				//坂

		OUJI_MOT_ROLLDOWN,			//カタマリから転げ落ちる（ダイレクトに坂を転げ落ちる、踊り場から転げ落ちる）
		OUJI_MOT_ROLLDOWN_TURN,		//カタマリから転げ落ちたとき自力モードに戻る（OUJI_MOT_GETUPの前に再生、OUJI_MOT_ROLLDOWNと一部が酷似しているので注意！）

		OUJI_MOT_HABIT_F,		//　通常時歩行グルグル
		OUJI_MOT_HABIT_R,
		OUJI_MOT_HABIT_L,

		OUJI_MOT_TURN_L,		//　ターン L
		OUJI_MOT_TURN_R,		//　ターン R

		OUJI_MOT_BRAKE_F,		//　ブレーキ　F
		OUJI_MOT_BRAKE_B,		//　ブレーキ　B
		OUJI_MOT_BRAKE_L,		//　ブレーキ　L
		OUJI_MOT_BRAKE_R,		//　ブレーキ　R

		OUJI_MOT_WATER,			//溺れる
		OUJI_MOT_LOOKUP,			//空見上げ

		// ベイジャンプ
		OUJI_MOT_JUMP_START,		//飛び出しアニメ
		OUJI_MOT_JUMP,			//空中滑空アニメ

		OUJI_MOT_PHOTO,			//写真撮影アニメ

		OUJI_MOT_STAIRS,			//階段

		OUJI_MOT_LOOK_AROUND,	//アタリをみる
		OUJI_MOT_REST,			//ご休憩
		OUJI_MOT_SURPRISE,		//ビックリ
		OUJI_MOT_SHOCK,			//衝撃
		OUJI_MOT_HANG,			//引っ掛かる
		OUJI_MOT_PRESENT,		//セクレタリーセレクト　手渡し
		OUJI_MOT_RESTIVE,		//マキモノから逃げる

		OUJI_MOT_PLESURE,		//トレジャー１
		OUJI_MOT_VEX,			//トレジャー２
		OUJI_MOT_WASHTUB,		//トレジャー３
		OUJI_MOT_PAIN,			//トレジャー４
		OUJI_MOT_BYE,			//トレジャー５

		/// <summary>
		/// HABIT_B sits here rather than beside HABIT_F, R and L, because moving it would renumber
		/// the motions above it.
		/// </summary>
		OUJI_MOT_HABIT_B,		//　通常時歩行グルグル

		OUJI_MOT_SELECT_WALK,	//ウォーク停止
		OUJI_MOT_SELECT_FLY,	//タイトルへ移行

		OUJI_MOT_REST_START,

		OUJI_MOT_ATTACK,		//チュートリアル用モーションp17

		OUJI_MOT_SHOCK_STAY,	//衝撃モーション引き伸ばし専用

		/// <summary>
		/// Count of motions; valid indexes run from 0 to MAX-1.
		/// </summary>
		OUJI_MOT_MAX,


	}
}
