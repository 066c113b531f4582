using UnityEngine;

//キング体モード
namespace DefineEnum {
	//カタマリモード はもう完全無視するで
	//--No Changes by PMod
	public enum KING_FACE {
		/// <summary>
		/// NORMAL is 0, so a default value shows the normal face.
		/// </summary>
		KING_FACE_NORMAL = 0,	// 通常時
		KING_FACE_ANGRY,		// 怒り
		KING_FACE_SMILE1,		// 微笑み
		KING_FACE_SMILE2,		// ニッコリ
    }
}
