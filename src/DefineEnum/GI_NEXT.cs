using UnityEngine;

//タイトルからの遷移先
namespace DefineEnum {
	
	
	//--No Changes by PMod
	public enum GI_NEXT {
		/// <summary>
		/// Values 0 to 3 are in a different order from the matching GI_DEST entries. Convert
		/// between them by name, not by number.
		/// </summary>
		GI_NEXT_TAIKIKEN = 0,	//(0) 待機堅に移行
		GI_NEXT_HOSHIZORA,		//(1) 星々のカケラに移行
		GI_NEXT_PHOTO,			//(2) 写真鑑賞に移行
		GI_NEXT_KINOKO,			//(3) モブキノコ収集に移行
    }
}
