using UnityEngine;

//カタマリ体モード
namespace DefineEnum {
    //--No Changes by PMod
    public enum PLATFORM {
		/// <summary>
		/// EDITOR is 0, so a zeroed value means the editor.
		/// </summary>
		EDITOR = 0,	// エディター
		SWITCH,		// スイッチ
		UWP,		// Windowsストア
    }
}
