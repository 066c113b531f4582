using UnityEngine;

//グループＩＤ
namespace DefineEnum {
	
	//遊びモード
	//--No Changes by PMod
	public enum GI_CLEVEL {
		/// <summary>
		/// Values 0 to 6 run in order from failure up to the highest level, so comparisons by
		/// number follow that ranking.
		/// </summary>
		GI_CLEVEL_FAIL =0,	//0
		GI_CLEVEL_DUST,		//1
		GI_CLEVEL_A,		//2
		GI_CLEVEL_B,		//3
		GI_CLEVEL_C,		//4
		GI_CLEVEL_D,		//5
		GI_CLEVEL_E,		//6
    }
}
