// Stand-in for Standard Assets' CrossPlatformInput: the buttons that an on-screen button holds down.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static HashSet<string> buttonsDown = new HashSet<string>();

        public static bool GetButton(string name)
        {
            return buttonsDown.Contains(name);
        }

        public static void SetButtonDown(string name)
        {
            buttonsDown.Add(name);
        }

        public static void SetButtonUp(string name)
        {
            buttonsDown.Remove(name);
        }
    }
}
