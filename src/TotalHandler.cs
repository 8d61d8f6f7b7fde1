using UnityEngine;

namespace MelsaVex.VRSystem
{
    public class TotalHandler : MonoBehaviour
    {
        public static TotalHandler Singleton = null;

        public ControllableType MainActor;

        void Awake()
        {
            Singleton = this;
            SavegamesHandler.LoadIfNotExists();
        }
    }
}
