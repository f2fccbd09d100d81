// Stand-in for Unity's UI package (UnityEngine.UI): a text label and a button, written from what the
// game's scripts use of them. Nothing is drawn here.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
    }
}
