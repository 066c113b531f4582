using UnityEngine;
using DefineEnum;

/// ゲーム情報ミッションに対応した構造体（enum）
namespace DefineEnum {
	//--No Changes by PMod
	public enum OUJI_VIEWMODE
	{
		/// <summary>
		/// NORMAL is 0, so a default value uses the low camera.
		/// </summary>
		OUJI_VIEWMODE_NORMAL,       //高さ50cmカメラ
		OUJI_VIEWMODE_JUMP,         //高さArmCamera
		OUJI_VIEWMODE_UP,           //超高カメラ
    }
}
