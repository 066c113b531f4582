using UnityEngine;
using UnityEngine.UI;

namespace PMod.UI
{
    internal class UIHelper : SingletonMonoBehaviour<UIHelper>
    {
        /// <summary>
        /// The text is kept under the HUD's own object.
        /// </summary>
        public Text CreateHUDText()
        {
            var text = new GameObject("HUD text").AddComponent<Text>();
            text.transform.parent = transform;
            return text;
        }

        /// <summary>
        /// x and y are fractions of the screen's width and height.
        /// </summary>
        public Vector3 GetHUDPosition(float x, float y)
        {
            return new Vector3(Screen.width * x, Screen.height * y, 0f);
        }
    }
}
