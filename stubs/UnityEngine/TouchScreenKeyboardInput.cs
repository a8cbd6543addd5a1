// Stand-in for the device's on-screen keyboard (no Unity type): the object of an open TouchScreenKeyboard, which takes
// the text typed on it (an NGUI OnInput, as the host's "text" command sends); a new line is the keyboard's Done key.
namespace UnityEngine
{
    public sealed class TouchScreenKeyboardInput : MonoBehaviour
    {
        /// <summary>The keyboard typed into.</summary>
        public TouchScreenKeyboard Keyboard { get; set; }

        /// <summary>
        /// Characters after a new line are dropped.
        /// </summary>
        private void OnInput(string _typed)
        {
            foreach (char c in _typed)
            {
                if (c == '\n')
                {
                    Keyboard.done = true;
                    Keyboard.active = false;
                    return;
                }
                Keyboard.text += c;
            }
        }
    }
}
