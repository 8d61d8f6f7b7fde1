using UnityEngine;
using UnityEngine.UI;

namespace MelsaVex.VRSystem
{
    public class NormalInformationHandler : MonoBehaviour
    {
        public static NormalInformationHandler Singleton = null;

        public Text basicInformationText;
        public Text specialInformationText;
        public GameObject startMissionButton;

        float counterBasicInformation = 0;
        float counterSpecialInformation = 0;
        float counterStartMissionButton = 0;

        void Awake()
        {
            Singleton = this;
        }

        public void ShowBasicInformation(string text, float seconds)
        {
            basicInformationText.text = text;
            counterBasicInformation = seconds;
        }

        public void ShowSpecialInformation(string text, float seconds)
        {
            specialInformationText.text = text;
            counterSpecialInformation = seconds;
        }

        public void ShowStartMissionButton(float seconds)
        {
            counterStartMissionButton = seconds;
            startMissionButton.SetActive(seconds > 0);
        }

        void Update()
        {
            counterBasicInformation -= Time.deltaTime;
            if (counterBasicInformation <= 0)
                basicInformationText.text = "";
            counterSpecialInformation -= Time.deltaTime;
            if (counterSpecialInformation <= 0)
                specialInformationText.text = "";
            counterStartMissionButton -= Time.deltaTime;
            if (counterStartMissionButton <= 0)
                startMissionButton.SetActive(false);
        }
    }
}
