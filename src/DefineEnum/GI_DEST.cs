using UnityEngine;

//タイトルからの遷移先
namespace DefineEnum {
	
	
	//--No Changes by PMod
	public enum GI_DEST {
		/// <summary>
		/// TITLE is 0, so a default or zeroed field means a return to the title.
		/// </summary>
		GI_DEST_TITLE = 0,			//(0) タイトルに戻る
		GI_DEST_TAIKIKEN,			//(1) 待機堅に移行
		GI_DEST_TAIKIKEN_ENDING,	//(2) 待機堅からエンディングに
		GI_DEST_HOSHIZORA,			//(3) 星々のカケラに移行
		GI_DEST_PHOTOCHECK,			//(4) 写真鑑賞に移行
		GI_DEST_EARTH,				//(5) 地球転送デモに移行
		GI_DEST_OUJI,				//(6) 王子転送デモに移行
		GI_DEST_KINOKO,				//(7) モブきのこ収集に移行
		/// <summary>
		/// The old note repeats GI_DEST_KINOKO's note; the value is still 8.
		/// </summary>
		GI_DEST_TUTORIAL_C,			//(8) モブきのこ収集に移行
		GI_DEST_ENDING,				//(9) エンディングに移行
		GI_DEST_GAME,				//(10) ゲームロード&ゲームに移行
		GI_DEST_OPENING_MOVIE,		//(11) オープニングムービー
    }
}
