using UnityEngine;

namespace MelsaVex.VRSystem
{
    public class ContactTrigger : MonoBehaviour
    {
        public GenericMission mission;

        void OnTriggerEnter(Collider col)
        {
            mission.ContactTriggerReached();
        }
    }
}
