using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace MelsaVex.VRSystem.Tests
{
    public class PeopleAndCashMissionTests
    {
        Mission_KillSomeone KillSomeone(TestScene scene)
        {
            Mission_KillSomeone mission = scene.Mission<Mission_KillSomeone>("Kill someone");
            mission.enemyList.Add(scene.Human("Enemy 1", new Vector3(5, 0, 0)));
            mission.enemyList.Add(scene.Human("Enemy 2", new Vector3(6, 0, 0)));
            mission.crowdList.Add(scene.Human("Crowd", new Vector3(7, 0, 0)));
            scene.Play(0.1f);
            return mission;
        }

        [Fact]
        public void KillSomeoneCountsTheEnemiesLeftThenHidesThemAndIsFinished()
        {
            TestScene scene = new TestScene();
            Mission_KillSomeone mission = KillSomeone(scene);
            HumanType enemy = mission.enemyList[0];
            Assert.False(enemy.gameObject.activeSelf || mission.crowdList[0].gameObject.activeSelf);
            enemy.transform.position = new Vector3(40, 0, 0);
            scene.StartMission(mission);
            scene.Play(0.2f);
            Assert.True(enemy.gameObject.activeSelf && mission.crowdList[0].gameObject.activeSelf);
            Assert.Equal(5, enemy.transform.position.x);
            Assert.Contains("[B] 2 ENEMIES STILL ALIVE!", scene.Shown());

            enemy.Kill();
            scene.Play(0.2f);
            Assert.Contains("[B] 1 ENEMY STILL ALIVE!", scene.Shown());
            mission.enemyList[1].Kill();
            scene.Play(3.5f);
            Assert.True(enemy.gameObject.activeSelf);
            scene.Play(1);
            Assert.False(enemy.gameObject.activeSelf);
            Assert.Equal(0, SavegamesHandler.Singleton.parameters.killedPeople);
            scene.Play(4);
            Assert.Contains("You win 500$", scene.Shown());
        }

        [Fact]
        public void KillSomeoneFailsWhenACrowdMemberIsKilled()
        {
            TestScene scene = new TestScene();
            Mission_KillSomeone mission = KillSomeone(scene);
            scene.StartMission(mission);
            scene.Play(0.2f);
            mission.crowdList[0].Kill();
            scene.Play(0.1f);
            Assert.Contains("[Basic] Mission failed", scene.Shown());
            Assert.True(mission.GetToDoMission());
            Assert.False(mission.enemyList[0].gameObject.activeSelf);
        }

        [Fact]
        public void GetCashCountsTheMoneyLeftAndHintsAtVideosThenIsFinished()
        {
            TestScene scene = new TestScene();
            Mission_GetCash mission = scene.Mission<Mission_GetCash>("Get cash");
            mission.cashTarget = 1000;
            SavegamesHandler.Singleton.parameters.playerMoney = 300;
            scene.StartMission(mission);
            scene.Play(0.2f);
            Assert.Contains("[A] 1000$ left!", scene.Shown());
            SavegamesHandler.Singleton.parameters.playerMoney += 400;
            scene.Play(72);
            string shown = scene.Shown();
            Assert.Contains("[A] 600$ left!", shown);
            Assert.Equal(2, Regex.Matches(shown, "SEE A VIDEO").Count);

            SavegamesHandler.Singleton.parameters.playerMoney += 600;
            scene.Play(4.5f);
            Assert.Contains("You win 500$", scene.Shown());
            Assert.Equal(1800, SavegamesHandler.Singleton.parameters.playerMoney);
        }
    }
}
