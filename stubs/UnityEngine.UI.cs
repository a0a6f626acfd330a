// Stand-in for Unity's UI module (UnityEngine.UI): the Text and Button components that the game's
// scripts read.
namespace UnityEngine.UI {

    public class Text : Component {
        public string text = string.Empty;
    }

    public class Button : Component {
    }
}
