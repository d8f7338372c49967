// Stand-in for Unity's UI: the parts the scripts switch on and off. They stand in screen coordinates.
namespace UnityEngine.UI {
    public class Image : Behaviour {}

    public class Text : Behaviour {
        public string text = "";
    }

    public class Button : Behaviour {
        // The action the scene wires to the button.
        public System.Action onClick;
    }
}
