using System.IO;
using UnityEngine;
using Xunit;

namespace MelsaVex.VRSystem.Tests
{
    public class MissionTests
    {
        [Fact]
        public void MissionStartsAtItsTriggerAndNoSecondOneWhileItWorks()
        {
            TestScene scene = new TestScene();
            Mission_Drive mission = scene.Mission<Mission_Drive>("Drive");
            Mission_GetCash other = scene.Mission<Mission_GetCash>("Cash");
            mission.gameObject.SendMessage("OnTriggerStay", scene.player.GetComponent<Collider>());
            scene.Play(0.1f);
            Assert.True(scene.startMissionButton.activeSelf);
            Assert.Contains("[Special] Drive information", scene.Shown());

            scene.StartMission(mission);
            string shown = scene.Shown();
            Assert.Contains("[Basic] Mission starting", shown);
            Assert.Contains("(sound) Mission started", shown);
            Assert.False(scene.startMissionButton.activeSelf);
            Assert.Equal("", NormalInformationHandler.Singleton.specialInformationText.text);
            Assert.False(mission.GetComponent<SpecialInformation>().enabled);
            Assert.True(mission.GetWeAreInsideAMission());

            scene.StartMission(other);
            Assert.True(other.GetToDoMission());
            Assert.DoesNotContain("Mission starting", scene.Shown());
        }

        [Fact]
        public void MissionNotEnabledShowsNoButtonAndMissionDoneDoesNotStart()
        {
            TestScene scene = new TestScene();
            Mission_Drive notEnabled = scene.Mission<Mission_Drive>("Not enabled");
            notEnabled.missionEnabled = false;
            Mission_Drive far = scene.Mission<Mission_Drive>("Far");
            notEnabled.gameObject.SendMessage("OnTriggerStay", scene.player.GetComponent<Collider>());
            scene.Play(0.1f);
            Assert.False(scene.startMissionButton.activeSelf);
            scene.PressStartMissionButton();
            Assert.True(notEnabled.GetToDoMission() && far.GetToDoMission());

            scene = new TestScene();
            MissionDiskSaver.Singleton.listOfMissionsToBeDone[0] = 0;
            scene.StartMission(scene.Mission<Mission_Drive>("Done"));
            Assert.DoesNotContain("Mission starting", scene.Shown());
        }

        [Fact]
        public void MissionFailsThenIsFinishedPaidAndRecordedDone()
        {
            TestScene scene = new TestScene();
            Mission_MetSomeone mission = scene.Mission<Mission_MetSomeone>("Meet");
            mission.contactOrMoneyObject = scene.Human("Contact", new Vector3(20, 0, 0)).gameObject;
            scene.StartMission(mission);
            scene.Play(121);
            Assert.Contains("THE CONTACT HAS GONE!", scene.Shown());
            Assert.Equal("Mission failed", NormalInformationHandler.Singleton.basicInformationText.text);
            Assert.True(mission.GetToDoMission());
            Assert.True(mission.VisibleInMap);

            scene.StartMission(mission);
            Assert.Contains("Mission starting", scene.Shown());
            scene.player.transform.position = new Vector3(15, 0, 0);
            scene.Play(1.5f);
            Assert.DoesNotContain("Well done", scene.Shown());
            Assert.True(mission.GetWeAreInsideAMission());
            scene.Play(1);
            Assert.Contains("Well done\n(sound) Mission completed", scene.Shown().Replace("[Basic] ", ""));
            scene.Play(2);
            Assert.Contains("(sound) Get money\n[Basic] You win 500$", scene.Shown());
            Assert.Equal(500, SavegamesHandler.Singleton.parameters.playerMoney);
            Assert.Equal("Mission_1 = 0", File.ReadAllLines(scene.folder + "/_Missions.dat")[0]);
            Assert.Equal("playerMoney = 500", File.ReadAllLines(scene.folder + "/_Savegames.dat")[0]);
            Assert.False(mission.GetToDoMission() || mission.VisibleInMap || mission.GetWeAreInsideAMission());
        }

        [Fact]
        public void ProgressAndMoneyAreKeptBetweenRuns()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(folder + "/_Missions.dat", "Mission_2 = 0\n");
            File.WriteAllText(folder + "/_Savegames.dat", "playerMoney = 700\nkilledPeople = 4\n");
            new TestScene(folder);
            Assert.Equal(new[] { 1, 0, 1 }, MissionDiskSaver.Singleton.listOfMissionsToBeDone.GetRange(0, 3));
            Assert.Equal(SystemDefines.MAX_MISSIONS, File.ReadAllLines(folder + "/_Missions.dat").Length);
            Assert.Equal(700, SavegamesHandler.Singleton.parameters.playerMoney);
            Assert.Equal(4, SavegamesHandler.Singleton.parameters.killedPeople);

            MissionDiskSaver.Singleton.RestartMissions();
            Assert.All(File.ReadAllLines(folder + "/_Missions.dat"), line => Assert.EndsWith(" = 1", line));
        }
    }
}
