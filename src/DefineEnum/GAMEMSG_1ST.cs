using UnityEngine;

//ウィンドウメッセージ
namespace DefineEnum {
	//ミッション
	//--No Changes by PMod
	public enum GAMEMSG_1ST {
		/// <summary>
		/// MAKIKOMI is 0; values 0 to 6 are in order.
		/// </summary>
		GAMEMSG_1ST_MAKIKOMI=0,		//0 マキコミ
		GAMEMSG_1ST_KUZURE,			//1 くずれ
		GAMEMSG_1ST_MVMONO_SUCCESS,	//2 動かせた
		GAMEMSG_1ST_MVMONO_FAILURE,	//3 オッハ動かせない
		GAMEMSG_1ST_REST,			//4 オウジご休息中
		GAMEMSG_1ST_WATER,			//5 オウジ窒息
		GAMEMSG_1ST_PHOTO,			//6 ファインダー覗いた Do you want to see first photo?
    }
}
