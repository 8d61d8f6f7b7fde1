using UnityEngine;

namespace MelsaVex.VRSystem
{
    public class SpecialInformation : MonoBehaviour
    {
        public string information = "";

        void OnTriggerStay(Collider col)
        {
            if (enabled)
                NormalInformationHandler.Singleton.ShowSpecialInformation(information, 1.0f);
        }
    }
}
