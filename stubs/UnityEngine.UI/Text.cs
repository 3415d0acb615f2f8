// Stand-in for UnityEngine.UI.Text: holds the text it would show.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
