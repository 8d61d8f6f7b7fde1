/*
 * Runs a mission in which the player must get into one specific drivable, bring it near a target
 * object and then step out. LoadGenericSpecifics hides the target and records the vehicle's
 * starting pose. Reset runs at each start and on Fail; it puts the vehicle back to that pose,
 * optionally first recording wherever the vehicle was left. DoWorkingThings activates the vehicle
 * and tracks the horizontal distance to the target while the main actor is that vehicle. It calls
 * Finish once the player has reached the target and left the vehicle.
 */
using UnityEngine;




namespace MelsaVex.VRSystem
{
    public class Mission_CarryThings : GenericMission
    {
        public DrivableType vehicleToStole;
        public GameObject PlaceToPutCarriedThings;
        /// <summary>
        /// When true, each Reset first takes the vehicle's current pose as the base, so the vehicle
        /// stays where the player last left it.
        /// </summary>
        public bool getVehicleLastPositionOnReseting = false;
        enum cOwnState {enableVehicle,driveVehicleFar,leaveTheCar,runFromTheCar,finishing}
        cOwnState ownState = cOwnState.enableVehicle;

        Vector3 vehicleBasePosition = Vector3.zero;
        Quaternion vehicleBaseRotation = Quaternion.identity;
        
        protected override void LoadGenericSpecifics()
        {
            PlaceToPutCarriedThings.SetActive(false);

            vehicleBasePosition = vehicleToStole.transform.position;
            vehicleBaseRotation = vehicleToStole.transform.rotation;
            

        }
        public override void Reset()
        {
            PlaceToPutCarriedThings.SetActive(false);
            if (getVehicleLastPositionOnReseting)
            {
                vehicleBasePosition = vehicleToStole.transform.position;
                vehicleBaseRotation = vehicleToStole.transform.rotation;


            }
            vehicleToStole.transform.position = vehicleBasePosition;
            vehicleToStole.transform.rotation = vehicleBaseRotation;
            ownState = cOwnState.enableVehicle;
        }
        protected override void DoWorkingThings()
        {
            switch(ownState)
            {
                case cOwnState.enableVehicle:
                    vehicleToStole.gameObject.SetActive(true);
                    ownState = cOwnState.driveVehicleFar;
                    break;
                case cOwnState.driveVehicleFar:

                    // Heights are zeroed so only horizontal distance counts. For example, a target
                    // at (100, 50, 0) and a vehicle at (94, 0, 8) differ by (6, 0, -8), a distance
                    // of 10, so "10m" is shown. At 9 or less the target hides and the mission
                    // waits for the player to get out.
                    Vector3 placePlanarPosition = PlaceToPutCarriedThings.transform.position;
                    placePlanarPosition.y = 0;
                    Vector3 actorPlanarPosition = TotalHandler.Singleton.MainActor.transform.position;
                    actorPlanarPosition.y = 0;
                    float distanceToIt = Vector3.Distance(placePlanarPosition, actorPlanarPosition);
                    if (TotalHandler.Singleton.MainActor.gameObject == vehicleToStole.gameObject)
                    {
                        PlaceToPutCarriedThings.SetActive(true);
                        if (distanceToIt > 9)
                        {
                            GuiHandler.Singleton.ShowTextTypeA( ""+(int)distanceToIt+"m", 1);
                        }
                        else
                        {
                            PlaceToPutCarriedThings.SetActive(false);
                            ownState = cOwnState.leaveTheCar;
                        }

                    }
                    else
                    {
                        PlaceToPutCarriedThings.SetActive(false);
                        // Being in another land vehicle gets the wrong-vehicle hint; walking or
                        // any other controllable type gets the find hint.
                        if (TotalHandler.Singleton.MainActor.controllableType == SystemEnums.cControllableType.landDrivable)
                        {
                            GuiHandler.Singleton.ShowTextTypeA("THIS IS NOT THE VEHICLE!", 1);
                        }else{
                        GuiHandler.Singleton.ShowTextTypeA("FIND THE VEHICLE!", 1);
                        }
                    }
                    break;
                case cOwnState.leaveTheCar:
                    // There is no distance check here, so leaving the vehicle anywhere after
                    // reaching the target completes the mission.
                    if (TotalHandler.Singleton.MainActor.gameObject != vehicleToStole.gameObject)
                    {
                        ownState = cOwnState.finishing;
                    }
                    else
                    {
                        GuiHandler.Singleton.ShowTextTypeB("LEAVE THE VEHICLE!", 1);
                        GuiHandler.Singleton.ShowTextTypeA("LEAVE THE VEHICLE!", 1);
                    }
                    break;
                case cOwnState.finishing:
                    Finish();
                    break;
            }
        }
    }
}
