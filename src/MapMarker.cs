using UnityEngine;

namespace MelsaVex.VRSystem
{
    public class MapMarker : MonoBehaviour
    {
        public bool isActive = false;
    }
}
