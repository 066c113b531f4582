using UnityEngine;

//ＤＬＬの手出し
namespace DefineEnum {
	
	//--No Changes by PMod
	public enum IDX_DLL {
		/// <summary>
		/// Slots 5 to 7 are reserved, which keeps the count at 8.
		/// </summary>
		IDX_DLL_GAME = 0,		//ゲーム本編
		IDX_DLL_SELECT,			//選択系
		IDX_DLL_OPENING,		//オープニング
		IDX_DLL_ENDING,			//エンディング
		IDX_DLL_RESULT,			//リザルト
		IDX_DLL_05,				//未使用
		IDX_DLL_06,				//未使用
		IDX_DLL_07,				//未使用
    }
}
