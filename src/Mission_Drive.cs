/*
 * Counts the seconds spent inside an allowed kind of vehicle and finishes once that time exceeds
 * timeDrivingBeforeFinishing. The car and bike flags both accept any landDrivable main actor, and
 * the plane and helicopter flags both accept any airDrivable one. Time accumulates only in an
 * accepted vehicle. Getting out on foot after more than one second of counted driving fails the
 * mission, while getting out sooner only resets the count.
 */
using UnityEngine;




namespace MelsaVex.VRSystem
{
    public class Mission_Drive : GenericMission
    {
        public float timeDrivingBeforeFinishing = 60;
        public bool weCanUseACar=false;
        public bool weCanUseABike=false;
        public bool weCanUseAPlane = false;
        public bool weCanUseAnHelicopter = false;
        protected bool weNeedAPlane = true;
        enum cOwnState{driving,finishing}
        cOwnState ownState = cOwnState.driving;
        float counterDriving = 0;
        float counterBeforeRealFinish = 4;

        public override void Reset()
        {
            // Reset runs from Start and at every mission start, so the finishing delay is
            // effectively zero and Finish is called on the first finishing frame, whatever the
            // field's initial value.
            counterBeforeRealFinish = 0;
            counterDriving = 0;
            ownState = cOwnState.driving;
        }

        protected override void DoWorkingThings()
        {
            switch (ownState)
            {
                case cOwnState.driving:
                    // Every actor that isn't walkable enters this branch; in a vehicle of a type
                    // that isn't allowed, one hint is shown per enabled flag and the count doesn't
                    // advance.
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
                        if (acceptAnyKindOfWheelVehicle)
                        {
                            // Shows the whole seconds counted so far, then adds this frame's time.
                            NormalInformationHandler.Singleton.ShowBasicInformation((int)counterDriving+" Seconds!", 1);
                            counterDriving += Time.deltaTime;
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
                        }
                    }
                    else
                    {
                        // For example, driving 0.8 s and stepping out shows only "Take a car" and
                        // sets the count back to 0, while stepping out at 1.2 s fails the mission
                        // and returns it to inactive.
                        if (counterDriving > 1)
                        {
                            NormalInformationHandler.Singleton.ShowBasicInformation("You need to drive more time", 2);
                            Fail();
                        }
                        else
                            NormalInformationHandler.Singleton.ShowBasicInformation("Take a car", 2);
                        counterDriving = 0;
                    }
                    // With the default of 60, finishing starts on the first frame after more than
                    // 60 counted seconds.
                    if (counterDriving > timeDrivingBeforeFinishing)
                        ownState = cOwnState.finishing;
                    break;
                case cOwnState.finishing:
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
