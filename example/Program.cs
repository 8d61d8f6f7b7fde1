using System;
using UnityEngine;
using static MelsaVex.VRSystem.SystemEnums;

namespace MelsaVex.VRSystem.Example
{
    public class Program
    {
        static Scene scene;

        public static void Main()
        {
            scene = new Scene(Application.persistentDataPath);
            DrivableType car = scene.Vehicle("the car", cControllableType.landDrivable, new Vector3(0, 0, 5));

            Mission_MetSomeone metSomeone = scene.Mission<Mission_MetSomeone>("Meet the contact");
            metSomeone.contactOrMoneyObject = scene.Human("Contact", new Vector3(30, 0, 0)).gameObject;
            Mission_Drive drive = scene.Mission<Mission_Drive>("Drive a car");
            drive.weCanUseACar = true;
            drive.timeDrivingBeforeFinishing = 3;
            Mission_DriveToPlace driveToPlace = scene.Mission<Mission_DriveToPlace>("Drive to the harbour");
            driveToPlace.weCanUseACar = true;
            driveToPlace.placeToGo = new GameObject("Harbour").transform;
            driveToPlace.placeToGo.gameObject.AddComponent<MapMarker>();
            driveToPlace.placeToGo.position = new Vector3(60, 0, 0);
            Mission_CarryThings carryThings = scene.Mission<Mission_CarryThings>("Steal the van");
            carryThings.vehicleToStole = scene.Vehicle("the van", cControllableType.landDrivable, new Vector3(60, 0, 20));
            carryThings.PlaceToPutCarriedThings = new GameObject("Garage");
            carryThings.PlaceToPutCarriedThings.transform.position = new Vector3(0, 0, 20);
            Mission_KillSomeone killSomeone = scene.Mission<Mission_KillSomeone>("Kill the gang");
            killSomeone.enemyList.Add(scene.Human("Gangster 1", new Vector3(10, 0, 10)));
            killSomeone.enemyList.Add(scene.Human("Gangster 2", new Vector3(12, 0, 10)));
            killSomeone.crowdList.Add(scene.Human("Bystander", new Vector3(14, 0, 10)));
            Mission_KillNormalPeople killNormalPeople = scene.Mission<Mission_KillNormalPeople>("Kill pedestrians");
            killNormalPeople.peopleTarget = 2;
            Mission_GetCash getCash = scene.Mission<Mission_GetCash>("Get cash");
            getCash.cashTarget = 300;
            getCash.linkedMission = scene.Mission<Mission_Forever>("Forever");

            scene.Play(0.1f);
            MissionDiskSaver.Singleton.RestartMissions();
            PlayMission(metSomeone, () => Move(scene.player, 12), () => Move(scene.player, 26));
            PlayMission(drive, () => scene.GetIn(car));
            PlayMission(driveToPlace, () => Move(car, 20), () => Move(car, 40), () => Move(car, 58));
            PlayMission(carryThings, () => scene.GetIn(scene.player), () => scene.GetIn(carryThings.vehicleToStole), () => Move(carryThings.vehicleToStole, 30), () => Move(carryThings.vehicleToStole, 2), () => scene.GetIn(scene.player));
            PlayMission(killSomeone, () => killSomeone.enemyList[0].Kill(), () => killSomeone.enemyList[1].Kill());
            PlayMission(killNormalPeople, () => scene.Human("Pedestrian 1", Vector3.zero).Kill(), () => scene.Human("Pedestrian 2", Vector3.zero).Kill());
            PlayMission(getCash, () => Collect(100), () => Collect(100), () => Collect(100));
            PlayMission(getCash.linkedMission);
            Console.WriteLine("> The player has " + SavegamesHandler.Singleton.parameters.playerMoney + "$");
        }

        static void PlayMission(GenericMission mission, params Action[] acts)
        {
            if (mission.GetToDoMission())
                scene.StartMission(mission);
            scene.Play(1);
            foreach (Action act in acts)
            {
                act();
                scene.Play(1);
            }
            while (mission.GetWeAreInsideAMission())
                scene.Play(0.1f);
        }

        static void Move(Component actor, float x)
        {
            Console.WriteLine("> The player moves to x = " + x);
            actor.transform.position = new Vector3(x, 0, actor.transform.position.z);
        }

        static void Collect(int cash)
        {
            Console.WriteLine("> The player collects " + cash + "$");
            SavegamesHandler.Singleton.parameters.playerMoney += cash;
        }
    }
}
