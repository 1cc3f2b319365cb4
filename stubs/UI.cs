// Stand-in for Unity's UI components: Text keeps its text and colour, Image its fill amount.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }
}
