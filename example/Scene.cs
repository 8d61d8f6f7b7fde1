using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

namespace MelsaVex.VRSystem.Example
{
    public class Scene
    {
        public string folder;
        public HumanType player;
        public GameObject startMissionButton;
        int missions = 0;

        public Scene(string folder)
        {
            EngineLoop.Clear();
            MissionDiskSaver.Singleton = null;
            SavegamesHandler.Singleton = null;
            Application.persistentDataPath = this.folder = folder;

            GameObject handlers = new GameObject("Handlers");
            MissionHandler missionHandler = handlers.AddComponent<MissionHandler>();
            missionHandler.missionStartedSound = new GameObject("Mission started").AddComponent<AudioSource>();
            missionHandler.missionCompletedSound = new GameObject("Mission completed").AddComponent<AudioSource>();
            missionHandler.getMoneySound = new GameObject("Get money").AddComponent<AudioSource>();
            NormalInformationHandler information = handlers.AddComponent<NormalInformationHandler>();
            information.basicInformationText = new GameObject("Basic").AddComponent<Text>();
            information.specialInformationText = new GameObject("Special").AddComponent<Text>();
            information.startMissionButton = startMissionButton = new GameObject("Start mission button");
            GuiHandler gui = handlers.AddComponent<GuiHandler>();
            gui.textTypeA = new GameObject("A").AddComponent<Text>();
            gui.textTypeB = new GameObject("B").AddComponent<Text>();
            TotalHandler totalHandler = handlers.AddComponent<TotalHandler>();
            player = Human("Player", Vector3.zero);
            player.gameObject.AddComponent<Collider>();
            totalHandler.MainActor = player;
        }

        public HumanType Human(string name, Vector3 position)
        {
            HumanType human = new GameObject(name).AddComponent<HumanType>();
            human.transform.position = position;
            return human;
        }

        public DrivableType Vehicle(string name, SystemEnums.cControllableType controllableType, Vector3 position)
        {
            DrivableType vehicle = new GameObject(name).AddComponent<DrivableType>();
            vehicle.controllableType = controllableType;
            vehicle.transform.position = position;
            return vehicle;
        }

        public void GetIn(ControllableType actor)
        {
            Console.WriteLine(actor == player ? "> The player gets out" : "> The player gets in " + actor.gameObject.name);
            player.transform.position = TotalHandler.Singleton.MainActor.transform.position;
            TotalHandler.Singleton.MainActor = actor;
        }

        public T Mission<T>(string name) where T : GenericMission, new()
        {
            GameObject gameObject = new GameObject(name);
            gameObject.AddComponent<SpecialInformation>().information = name + " information";
            T mission = gameObject.AddComponent<T>();
            mission.index = missions++;
            mission.missionEnabled = true;
            return mission;
        }

        public void Play(float seconds)
        {
            for (int frame = 0; frame < Math.Round(seconds * 10); frame++)
                EngineLoop.PlayFrame(0.1f);
        }

        public void StartMission(GenericMission mission)
        {
            Console.WriteLine("> The player stands in the trigger of " + mission.gameObject.name);
            mission.gameObject.SendMessage("OnTriggerStay", player.GetComponent<Collider>());
            Play(0.1f);
            if (startMissionButton.activeSelf)
                PressStartMissionButton();
        }

        public void PressStartMissionButton()
        {
            Console.WriteLine("> The player presses StartMissionButton");
            CrossPlatformInputManager.SetButtonDown("StartMissionButton");
            Play(0.2f);
            CrossPlatformInputManager.SetButtonUp("StartMissionButton");
        }
    }
}
