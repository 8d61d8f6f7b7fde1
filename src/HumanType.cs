using UnityEngine;

namespace MelsaVex.VRSystem
{
    public class HumanType : ControllableType
    {
        bool killer = false;

        public bool Alive { get; private set; } = true;

        public void Restore(Vector3 position)
        {
            transform.position = position;
            Alive = true;
        }

        public void SetKillerBehaviour()
        {
            killer = true;
        }

        public void Kill()
        {
            Alive = false;
            if (!killer)
                SavegamesHandler.Singleton.parameters.killedPeople++;
        }
    }
}
