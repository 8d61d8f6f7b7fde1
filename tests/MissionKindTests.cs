using System.IO;
using UnityEngine;
using Xunit;

namespace MelsaVex.VRSystem.Tests
{
    public class MissionKindTests
    {
        [Fact]
        public void MetSomeoneIsFinishedWhenThePlayerEntersTheContactsTrigger()
        {
            TestScene scene = new TestScene();
            Mission_MetSomeone mission = scene.Mission<Mission_MetSomeone>("Meet");
            mission.contactOrMoneyObject = scene.Human("Contact", new Vector3(50, 0, 0)).gameObject;
            scene.Play(0.1f);
            Assert.False(mission.contactOrMoneyObject.activeSelf);

            scene.StartMission(mission);
            scene.Play(0.2f);
            Assert.True(mission.contactOrMoneyObject.activeSelf);
            Assert.Contains("[A] YOU HAVE 119 SECONDS LEFT!", scene.Shown());
            mission.contactOrMoneyObject.SendMessage("OnTriggerEnter", scene.player.GetComponent<Collider>());
            scene.Play(4.5f);
            Assert.Contains("You win 500$", scene.Shown());
        }

        [Fact]
        public void KillNormalPeopleCountsPedestriansKilledAfterTheStartThenStartsItsLinkedForeverMission()
        {
            TestScene scene = new TestScene();
            Mission_KillNormalPeople mission = scene.Mission<Mission_KillNormalPeople>("Kill pedestrians");
            mission.peopleTarget = 2;
            Mission_Forever forever = scene.Mission<Mission_Forever>("Forever");
            mission.linkedMission = forever;
            HumanType enemy = scene.Human("Enemy", Vector3.zero);
            enemy.SetKillerBehaviour();
            scene.Human("Pedestrian before", Vector3.zero).Kill();

            scene.StartMission(mission);
            scene.Play(0.2f);
            Assert.Contains("[A] 2 pedestrian left!", scene.Shown());
            enemy.Kill();
            scene.Human("Pedestrian", Vector3.zero).Kill();
            scene.Play(0.2f);
            Assert.Contains("[A] 1 pedestrian left!", scene.Shown());
            scene.Human("Last pedestrian", Vector3.zero).Kill();
            scene.Play(4.5f);
            Assert.Contains("You win 500$", scene.Shown());
            Assert.Contains("killedPeople = 3", File.ReadAllText(scene.folder + "/_Savegames.dat"));

            scene.Play(4.5f);
            Assert.Equal("", scene.Shown());
            Assert.False(forever.GetToDoMission() || forever.GetWeAreInsideAMission());
            Assert.Equal(0, MissionDiskSaver.Singleton.listOfMissionsToBeDone[forever.index]);
            Assert.Equal(500, SavegamesHandler.Singleton.parameters.playerMoney);
        }
    }
}
