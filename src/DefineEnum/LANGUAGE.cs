using UnityEngine;

//言語の定義
namespace DefineEnum {
	//--No Changes by PMod
	public enum LANGUAGE {
		/// <summary>
		/// JAPANESE is 0, so a zeroed setting selects it.
		/// </summary>
		JAPANESE,
		ENGLISH,
		FRENCH,
		GERMAN,
		ITALIAN,
		SPANISH,
		TAIWAN,
		/// <summary>
		/// Count of languages (7), not a language. Use it only as a bound.
		/// </summary>
		MAX
    }
}
