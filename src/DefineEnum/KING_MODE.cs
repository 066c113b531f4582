using UnityEngine;

//モード
namespace DefineEnum {
	//カタマリモード はもう完全無視するで
	//--No Changes by PMod
	public enum KING_MODE {
		/// <summary>
		/// NORMAL is 0, so a default value keeps the normal size.
		/// </summary>
		KING_MODE_NORMAL = 0,	//通常サイズになる通常時
		KING_MODE_BIG,			//でかくなってるとき
    }
}
