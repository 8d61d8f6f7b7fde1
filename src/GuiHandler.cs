using UnityEngine;
using UnityEngine.UI;

namespace MelsaVex.VRSystem
{
    public class GuiHandler : MonoBehaviour
    {
        public static GuiHandler Singleton = null;

        public Text textTypeA;
        public Text textTypeB;

        float counterTextTypeA = 0;
        float counterTextTypeB = 0;

        void Awake()
        {
            Singleton = this;
        }

        public void ShowTextTypeA(string text, float seconds)
        {
            textTypeA.text = text;
            counterTextTypeA = seconds;
        }

        public void ShowTextTypeB(string text, float seconds)
        {
            textTypeB.text = text;
            counterTextTypeB = seconds;
        }

        void Update()
        {
            counterTextTypeA -= Time.deltaTime;
            if (counterTextTypeA <= 0)
                textTypeA.text = "";
            counterTextTypeB -= Time.deltaTime;
            if (counterTextTypeB <= 0)
                textTypeB.text = "";
        }
    }
}
