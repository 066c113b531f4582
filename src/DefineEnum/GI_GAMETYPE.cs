using UnityEngine;

//ゲーム情報ミッション
namespace DefineEnum {
	//ゲーム種別
	//--Overridden by PMod for added stages
	public enum GI_GAMETYPE {			//ミッション名
		/// <summary>
		/// Renamed with respect to GI_GAMETYPE_ORIG. The numbers 0 to 8 are unchanged, so casts
		/// between the two hold.
		/// </summary>
		CLEAR_SIZE=0,	// GI_GAMETYPE_N,		//0 基本はこれ 
		CLEAR_OBJECTS,	// GI_GAMETYPE_A,		//1		 大熊
		THEME_OBJECTS,	// GI_GAMETYPE_B,		//2		 観覧車/ホースなど
		GI_GAMETYPE_C,	//3		 王冠
		GI_GAMETYPE_D,	//4		 乙女
        /// <summary>
        /// Takes the slot of GI_GAMETYPE_E (5).
        /// </summary>
        NORTH_STAR,     //北極星            //5
		GI_GAMETYPE_F,	//永遠の一人        //6

		GI_GAMETYPE_S,	//チュートリアル    //7
        /// <summary>
        /// Takes the slot of GI_GAMETYPE_X (8), whose old note names a different mission. Match by
        /// number, not by the notes.
        /// </summary>
        ETERNAL,        //8 イーコータ惑星
    }

	public enum GI_GAMETYPE_ORIG {			//ミッション名
		GI_GAMETYPE_N,		//0 基本はこれ 
		GI_GAMETYPE_A,		//1		 大熊
		GI_GAMETYPE_B,		//2		 観覧車/ホース
		GI_GAMETYPE_C,		//3		 王冠
		GI_GAMETYPE_D,		//4		 乙女
        GI_GAMETYPE_E,      //北極星            //5
		GI_GAMETYPE_F,		//永遠の一人        //6

		GI_GAMETYPE_S,		//永遠の二人        //7
		GI_GAMETYPE_X,      //8 チュートリアル
    }
}
