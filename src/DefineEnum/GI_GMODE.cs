using UnityEngine;
using DefineEnum;


//ゲーム情報モード
namespace DefineEnum {
	//ゲームモード
	//--No Changes by PMod
	public enum GI_GMODE {			//ミッション名
		/// <summary>
		/// NORMAL is 0, so a zeroed field reads as normal play.
		/// </summary>
		GI_GMODE_NORMAL=0,		//0 基本はこれ 
		GI_GMODE_TUTORIAL,		//1		 チュートリアル
		GI_GMODE_TUTORIAL_B,	//2		 チュートリアルの始まりへの戻り
		GI_GMODE_ENDING,		//3		 エンディングへ
		GI_GMODE_LOAD,		//4		 途中
    }
}
