// Stand-in for TextMesh Pro: the text component the fight's damage figures use.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text = "";
    }
}
