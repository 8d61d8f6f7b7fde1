/*
 * Checks vehicle missions by running a TestScene through simulated time and matching the console
 * text it captures. The DriveToPlace and CarryThings helpers build configured missions. Each test
 * starts a mission, moves the player into or out of vehicles with GetIn, advances time with Play,
 * and reads Shown. Because Shown clears the captured text, each assertion sees only output written
 * since the previous read. The tests also check when destination objects and their map markers
 * become active.
 */
using UnityEngine;
using Xunit;
using static MelsaVex.VRSystem.SystemEnums;

namespace MelsaVex.VRSystem.Tests
{
    public class VehicleMissionTests
    {
        Mission_DriveToPlace DriveToPlace(TestScene scene)
        {
            Mission_DriveToPlace mission = scene.Mission<Mission_DriveToPlace>("Drive to place");
            mission.weCanUseACar = true;
            // The destination is a new object with a map marker placed 100 units along x, which a
            // car near the origin reports as 100 yards left.
            mission.placeToGo = new GameObject("Place").transform;
            mission.placeToGo.gameObject.AddComponent<MapMarker>();
            mission.placeToGo.position = new Vector3(100, 0, 0);
            return mission;
        }

        Mission_CarryThings CarryThings(TestScene scene)
        {
            Mission_CarryThings mission = scene.Mission<Mission_CarryThings>("Carry things");
            // The van's base is at (0, 0, 10); starting the mission puts the van back there.
            mission.vehicleToStole = scene.Vehicle("Van", cControllableType.landDrivable, new Vector3(0, 0, 10));
            mission.PlaceToPutCarriedThings = new GameObject("Place");
            // The drop point is 50 units along z from the van's base, matching the 50m shown once
            // the player is in the van.
            mission.PlaceToPutCarriedThings.transform.position = new Vector3(0, 0, 60);
            return mission;
        }

        [Fact]
        public void DriveCountsTheSecondsInACarThenIsFinished()
        {
            TestScene scene = new TestScene();
            Mission_Drive mission = scene.Mission<Mission_Drive>("Drive");
            mission.weCanUseACar = true;
            mission.timeDrivingBeforeFinishing = 3;
            scene.StartMission(mission);
            scene.Play(0.2f);
            Assert.Contains("[Basic] Take a car", scene.Shown());
            // A plane is not a land vehicle, so sitting in it only produces the refusal message
            // and no seconds are counted.
            scene.GetIn(scene.Vehicle("Plane", cControllableType.airDrivable, Vector3.zero));
            scene.Play(3.5f);
            Assert.Contains("[Basic] This is not a car", scene.Shown());

            scene.GetIn(scene.Vehicle("Car", cControllableType.landDrivable, Vector3.zero));
            // With timeDrivingBeforeFinishing at 3, three seconds show the counts for 1 and 2 but
            // no finish yet; the later 4.5 seconds bring the reward.
            scene.Play(3);
            string shown = scene.Shown();
            Assert.Contains("[Basic] 1 Seconds!\n[Basic] 2 Seconds!", shown);
            Assert.DoesNotContain("Well done", shown);
            scene.Play(4.5f);
            Assert.Contains("You win 500$", scene.Shown());
        }

        [Fact]
        public void DriveToPlaceShowsThePlaceAndTheYardsLeftThenIsFinishedWithin9()
        {
            TestScene scene = new TestScene();
            Mission_DriveToPlace mission = DriveToPlace(scene);
            MapMarker marker = mission.placeToGo.GetComponent<MapMarker>();
            scene.StartMission(mission);
            scene.Play(0.2f);
            Assert.Contains("[Basic] Take a car", scene.Shown());
            // Before the player is in a car, both the destination object and its marker stay
            // hidden.
            Assert.False(mission.placeToGo.gameObject.activeSelf || marker.isActive);

            DrivableType car = scene.Vehicle("Car", cControllableType.landDrivable, new Vector3(0, 5, 0));
            scene.GetIn(car);
            scene.Play(0.2f);
            Assert.Contains("[Basic] 100 yards left", scene.Shown());
            Assert.True(mission.placeToGo.gameObject.activeSelf && marker.isActive);
            scene.Play(1.5f);
            // Failing, stepping out and starting again shows the mission can be rerun, and that it
            // asks for a car again.
            mission.Fail();
            scene.GetIn(scene.player);
            scene.StartMission(mission);
            scene.Play(0.2f);
            Assert.Contains("[Basic] Take a car", scene.Shown());
            scene.GetIn(car);
            // x = 92 is 8 units from the destination, inside the 9-unit finishing distance, so the
            // destination is hidden at once.
            car.transform.position = new Vector3(92, 0, 0);
            scene.Play(0.2f);
            Assert.False(mission.placeToGo.gameObject.activeSelf || marker.isActive);
            scene.Play(4.5f);
            Assert.Contains("You win 500$", scene.Shown());
        }

        [Fact]
        public void LeavingTheVehicleTooSoonFailsDriveAndDriveToPlace()
        {
            TestScene scene = new TestScene();
            Mission_Drive drive = scene.Mission<Mission_Drive>("Drive");
            drive.weCanUseACar = true;
            Mission_DriveToPlace driveToPlace = DriveToPlace(scene);
            DrivableType car = scene.Vehicle("Car", cControllableType.landDrivable, Vector3.zero);
            foreach (GenericMission mission in new GenericMission[] { drive, driveToPlace })
            {
                scene.StartMission(mission);
                scene.GetIn(car);
                // After 1.5 seconds in the car, leaving it fails either mission with the "drive
                // more time" message.
                scene.Play(1.5f);
                scene.GetIn(scene.player);
                scene.Play(0.1f);
                Assert.Contains("[Basic] You need to drive more time\n[Basic] Mission failed", scene.Shown());
                // A failed mission is still reported as to be done.
                Assert.True(mission.GetToDoMission());
                // Sets this mission's saved entry back to 0 before the loop starts the next
                // mission.
                MissionDiskSaver.Singleton.listOfMissionsToBeDone[mission.index] = 0;
            }
            // A failed DriveToPlace leaves its destination hidden.
            Assert.False(driveToPlace.placeToGo.gameObject.activeSelf);
        }

        [Fact]
        public void CarryThingsTakesTheVehicleFromItsBaseToThePlaceThenThePlayerLeavesIt()
        {
            TestScene scene = new TestScene();
            Mission_CarryThings mission = CarryThings(scene);
            DrivableType van = mission.vehicleToStole;
            scene.Play(0.1f);
            // Moving the van away before the start shows that StartMission returns it to its base
            // coordinates.
            van.transform.position = new Vector3(30, 0, 30);
            scene.StartMission(mission);
            Assert.Equal(10, van.transform.position.z);
            Assert.Equal(0, van.transform.position.x);

            scene.GetIn(van);
            scene.Play(0.2f);
            Assert.Contains("[A] 50m", scene.Shown());
            Assert.True(mission.PlaceToPutCarriedThings.activeSelf);
            // z = 55 is 5 units short of the drop point, close enough to ask the player to leave
            // and to hide the drop point.
            van.transform.position = new Vector3(0, 0, 55);
            scene.Play(0.2f);
            Assert.Contains("[B] LEAVE THE VEHICLE!", scene.Shown());
            Assert.False(mission.PlaceToPutCarriedThings.activeSelf);
            scene.GetIn(scene.player);
            scene.Play(4.7f);
            Assert.Contains("You win 500$", scene.Shown());
        }

        [Fact]
        public void CarryThingsInAnotherVehicleOrOnFootAsksForTheVehicle()
        {
            TestScene scene = new TestScene();
            Mission_CarryThings mission = CarryThings(scene);
            scene.StartMission(mission);
            scene.Play(0.2f);
            // On foot or in any other vehicle, the mission asks for the van and keeps the drop
            // point hidden.
            Assert.Contains("[A] FIND THE VEHICLE!", scene.Shown());
            scene.GetIn(scene.Vehicle("Car", cControllableType.landDrivable, Vector3.zero));
            scene.Play(0.2f);
            Assert.Contains("[A] THIS IS NOT THE VEHICLE!", scene.Shown());
            Assert.False(mission.PlaceToPutCarriedThings.activeSelf);
        }
    }
}
