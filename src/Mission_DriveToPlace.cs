/*
 * Runs a mission to reach placeToGo in an allowed kind of vehicle, using the same type rules as
 * Mission_Drive: the car or bike flag accepts landDrivable, and the plane or helicopter flag
 * accepts airDrivable. The target object and its MapMarker are turned on only while the main actor
 * is an accepted vehicle, and every Reset hides them again. While the vehicle is accepted, the
 * horizontal distance is shown each frame, and Finish is called directly once that distance drops
 * below 9. Getting out on foot after more than one second in any vehicle fails the mission.
 */
using UnityEngine;




namespace MelsaVex.VRSystem
{
    public class Mission_DriveToPlace : GenericMission
    {
        /// <summary>
        /// Must carry a MapMarker component; the load step, Reset and DoWorkingThings all fetch it
        /// with GetComponent and use it without a check.
        /// </summary>
        public Transform placeToGo;
        public bool weCanUseACar=false;
        public bool weCanUseABike=false;
        public bool weCanUseAPlane = false;
        public bool weCanUseAnHelicopter = false;
        protected bool weNeedAPlane = true;
        enum cOwnState{driving,finishing}
        cOwnState ownState = cOwnState.driving;

        float counterDriving = 0;
        float counterBeforeRealFinish = 0;

        public float timeDrivingBeforeFinishing = 60;
        protected override void LoadGenericSpecifics()
        {
            // The marker starts off so the destination doesn't appear on the map before the
            // mission begins.
            placeToGo.GetComponent<MapMarker>().isActive = false;
        }
        public override void Reset()
        {
            counterBeforeRealFinish = 0;
            counterDriving = 0;
            placeToGo.gameObject.SetActive(false);
            placeToGo.GetComponent<MapMarker>().isActive = false;
            ownState = cOwnState.driving;
        }

        protected override void DoWorkingThings()
        {
            switch (ownState)
            {
                case cOwnState.driving:
                    if (TotalHandler.Singleton.MainActor.controllableType != SystemEnums.cControllableType.walkableActor)
                    {
                        bool acceptAnyKindOfWheelVehicle = false;
                        if (weCanUseACar)
                        {
                            if (TotalHandler.Singleton.MainActor.controllableType == SystemEnums.cControllableType.landDrivable)
                                acceptAnyKindOfWheelVehicle = true;
                        }

                        if (weCanUseABike)
                        {
                            if (TotalHandler.Singleton.MainActor.controllableType == SystemEnums.cControllableType.landDrivable)
                                acceptAnyKindOfWheelVehicle = true;
                        }
                        if (weCanUseAPlane)
                        {
                            if (TotalHandler.Singleton.MainActor.controllableType == SystemEnums.cControllableType.airDrivable)
                                acceptAnyKindOfWheelVehicle = true;
                        }
                        if (weCanUseAnHelicopter)
                        {
                            if (TotalHandler.Singleton.MainActor.controllableType == SystemEnums.cControllableType.airDrivable)
                                acceptAnyKindOfWheelVehicle = true;
                        }

                        // These are set every frame, so the destination disappears as soon as the
                        // player switches to a vehicle that isn't allowed and returns when they
                        // switch back.
                        placeToGo.gameObject.SetActive(acceptAnyKindOfWheelVehicle);
                        placeToGo.GetComponent<MapMarker>().isActive = acceptAnyKindOfWheelVehicle;

                        if (acceptAnyKindOfWheelVehicle)
                        {
                            // Heights are zeroed. For example, a target at (30, 5, 40) and an
                            // actor at (0, 0, 0) are 50 apart, shown as "50 yards left"; below 9
                            // the target hides and Finish is called in the same frame.
                            Vector3 placePlanarPosition = placeToGo.transform.position;
                            placePlanarPosition.y = 0;
                            Vector3 actorPlanarPosition = TotalHandler.Singleton.MainActor.transform.position;
                            actorPlanarPosition.y = 0;
                            float distanceToIt = Vector3.Distance(placePlanarPosition, actorPlanarPosition);
                            NormalInformationHandler.Singleton.ShowBasicInformation((int)distanceToIt + " yards left", 1);
                            counterDriving += Time.deltaTime;

                            if (distanceToIt < 9)
                            {
                                placeToGo.gameObject.SetActive(false);
                                placeToGo.GetComponent<MapMarker>().isActive = false;


                                Finish();
                            }
                        }
                        else
                        {
                            if (weCanUseACar)
                                NormalInformationHandler.Singleton.ShowBasicInformation("This is not a car", 1);
                            if (weCanUseABike)
                                NormalInformationHandler.Singleton.ShowBasicInformation("This is not a bike", 1);
                            if (weCanUseAPlane)
                                NormalInformationHandler.Singleton.ShowBasicInformation("This is not a plane", 1);
                            if (weCanUseAnHelicopter)
                                NormalInformationHandler.Singleton.ShowBasicInformation("This is not an helicopter", 1);
                            // Time in a vehicle that isn't allowed also counts, so stepping out
                            // after more than one second in the wrong vehicle also fails the
                            // mission.
                            counterDriving += Time.deltaTime;
                        }
                    }
                    else
                    {
                        // Under one second of counted time, the player only gets a prompt and the
                        // count is cleared, so briefly entering a vehicle doesn't fail the
                        // mission.
                        if (counterDriving > 1)
                        {
                            NormalInformationHandler.Singleton.ShowBasicInformation("You need to drive more time", 2);

                            // The target and marker are hidden before Fail, and the Reset inside
                            // Fail hides them again.
                            placeToGo.gameObject.SetActive(false);
                            placeToGo.GetComponent<MapMarker>().isActive = false;
                            Fail();
                        }
                        else
                            NormalInformationHandler.Singleton.ShowBasicInformation("Take a car", 2);
                        counterDriving = 0;
                    }
                    break;
                case cOwnState.finishing:
                    placeToGo.gameObject.SetActive(false);
                    placeToGo.GetComponent<MapMarker>().isActive = false;
                    if (counterBeforeRealFinish <= 0)
                    {
                       
                        Finish();
                    }
                    counterBeforeRealFinish -= Time.deltaTime;
                    break;
            }
        }
    }
}
