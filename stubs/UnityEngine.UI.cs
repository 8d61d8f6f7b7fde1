// Stand-in for Unity's UI Text: it draws on the console, writing its text there when it changes to a non-empty one.
using System;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        string shown = "";

        public string text
        {
            get { return shown; }
            set
            {
                if (value != shown && value != "")
                    Console.WriteLine("[" + gameObject.name + "] " + value.Replace("\n", " "));
                shown = value;
            }
        }
    }
}
