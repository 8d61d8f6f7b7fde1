using UnityEngine;

namespace MelsaVex.VRSystem
{
    public class ControllableType : MonoBehaviour
    {
        public SystemEnums.cControllableType controllableType = SystemEnums.cControllableType.walkableActor;
    }
}
