// Stand-in for TextMeshPro (TMPro): not its code. The scripts only set a label's text.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text { get; set; } = "";
    }
}
