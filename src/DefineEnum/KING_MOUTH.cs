using UnityEngine;

//キング口スプライトモード
namespace DefineEnum {
	//--No Changes by PMod
	public enum KING_MOUTH {
		/// <summary>
		/// Values 0 to 4 index the mouth sprite array in order.
		/// </summary>
		KING_MOUTH_1 = 0,	// 口配列
		KING_MOUTH_2,		// 口配列
		KING_MOUTH_3,		// 口配列
		KING_MOUTH_4,		// 口配列
		KING_MOUTH_5,		// 口配列
    }
}
