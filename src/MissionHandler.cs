using UnityEngine;

namespace MelsaVex.VRSystem
{
    public class MissionHandler : MonoBehaviour
    {
        public static MissionHandler Singleton = null;

        public AudioSource missionStartedSound;
        public AudioSource missionCompletedSound;
        public AudioSource getMoneySound;

        GenericMission actualEnabledMission = null;

        void Awake()
        {
            Singleton = this;
            MissionDiskSaver.LoadIfNotExists();
        }

        public void SetActualEnabledMission(GenericMission mission)
        {
            actualEnabledMission = mission;
        }

        public bool GetActualMissionWorking()
        {
            return actualEnabledMission && actualEnabledMission.GetActualMissionWorking();
        }

        public void PlayMissionStartedSound()
        {
            missionStartedSound.Play();
        }

        public void PlayMissionCompletedSound()
        {
            missionCompletedSound.Play();
        }

        public void PlayGetMoneySound()
        {
            getMoneySound.Play();
        }
    }
}
