/*
 * Runs a per-frame mission state machine: inactive, initialising, working, finishing, paying,
 * done. A player inside the trigger collider who presses the start button moves it to
 * initialising, but only if MissionDiskSaver still marks its index as to do and no other mission
 * is running. Subclasses hook in through LoadGenericSpecifics, LoadSpecifics and Reset at start,
 * and through DoWorkingThings on each working frame. A subclass ends its work by calling Finish,
 * which leads to a two-second finishing pause and then a two-second paying pause. After that the
 * payment is added, the mission is marked done on disk and linkedMission is started. Fail returns
 * the mission to inactive so it can be tried again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

namespace MelsaVex.VRSystem
{
    public class GenericMission : MonoBehaviour
    {
        /// <summary>
        /// Must be a valid position in MissionDiskSaver.listOfMissionsToBeDone before the mission
        /// can start, because it indexes that list directly; position 0 matches the file key
        /// Mission_1.
        /// </summary>
        public int index=-1;
        /// <summary>
        /// OnTriggerStay refreshes the in-trigger timer only while this is true, so a disabled
        /// mission can't be started from its trigger.
        /// </summary>
        public bool missionEnabled = false;
        public int missionPayment = 500;
        public bool showAdsOnEnd = false;
        public GenericMission linkedMission = null;
        enum cState {inactive,initialising,working,finishing,paying,done}
        cState state = cState.inactive;

        /// <summary>
        /// Subclasses may clear these in LoadGenericSpecifics to silence the start text and sound
        /// or the end text and sound that Update plays.
        /// </summary>
        protected bool startingTextOn = true;
        protected bool startingSoundOn = true;
        protected bool endingTextOn = true;
        protected bool endingSoundOn = true;

        /// <summary>
        /// Checked only before the start button is shown in OnTriggerStay.
        /// </summary>
        protected bool canBeStarted = true;

        bool rendererEnabledAtStarting = false;

        BasicSpline splineForVisuals;

        SpecialInformation SpecialInformation;

        /// <summary>
        /// Seconds left in the finishing or paying pause; Finish sets it to 2, and it is set to 2
        /// again on entering paying.
        /// </summary>
        float counterFinishingAndPaying = 2.0f;

        /// <summary>
        /// Set to 1 on every physics step while the trigger is occupied and run down in Update, so
        /// a button press still counts up to one second after the last contact.
        /// </summary>
        float counterInsideTrigger = 0;

        // Use this for initialization
        void Start()
        {
            splineForVisuals = new BasicSpline();
            splineForVisuals.AddPoint(transform.localScale, false);
            splineForVisuals.AddPoint(1.5f * transform.localScale, false);
            splineForVisuals.AddPoint(transform.localScale, true);

            if (GetComponent<Renderer>())
            {
                rendererEnabledAtStarting = GetComponent<Renderer>().enabled;
            }
            else
                rendererEnabledAtStarting = false;

            SpecialInformation = GetComponent<SpecialInformation>();

            // Reset runs after both load steps so it can use values they captured, such as base
            // positions.
            LoadGenericSpecifics();
            LoadSpecifics();
            Reset();
        }

        protected virtual void LoadGenericSpecifics() { }

        protected virtual void LoadSpecifics() { }

        public virtual void ContactTriggerReached() { }

        void OnTriggerStay(Collider col)
        {
            if (missionEnabled)
            {
                counterInsideTrigger = 1.0f;
                if (NormalInformationHandler.Singleton)

                    if (state == cState.inactive)
                        if (canBeStarted)
                        {
                            NormalInformationHandler.Singleton.ShowStartMissionButton(1.0f);

                        }

            }
        }

        void InitialiseMissionWhenItsPossible(bool force)
        {
            // A value of 1 means still to do; once a mission is paid its entry is 0, and it can't
            // start again until RestartMissions sets it back to 1.
            if (MissionDiskSaver.Singleton.listOfMissionsToBeDone[index] == 1)
            {
                if ((state == cState.inactive) == false)
                    return;
                if (MissionHandler.Singleton)
                {
                    // force lets a linked mission start while the previous one is still registered
                    // as working.
                    if (MissionHandler.Singleton.GetActualMissionWorking() == false || force)
                    {
                        MissionHandler.Singleton.SetActualEnabledMission(this);

                        NormalInformationHandler.Singleton.ShowSpecialInformation("", 0);
                        NormalInformationHandler.Singleton.ShowStartMissionButton(0);
                        // The initialising case in Update then plays the start cues, calls Reset
                        // and switches to working; when the start comes from the button, this
                        // happens later in the same Update call.
                        state = cState.initialising;
                    }
                }
            }
        }

        public bool GetToDoMission()
        {
            return (state == cState.inactive);
        }

        /// <summary>
        /// Same test as GetActualMissionWorking: true from initialising through paying.
        /// </summary>
        public bool GetWeAreInsideAMission()
        {
            return ((state != cState.inactive) && (state != cState.done));
        }

        public virtual void Reset()
        {

        }

        public bool GetActualMissionWorking()
        {
            return ((state != cState.inactive) && (state != cState.done));
        }

        public void Finish()
        {

            counterFinishingAndPaying = 2;
            state = cState.finishing;
        }

        /// <summary>
        /// Clears subclass state and returns to inactive so the trigger offers the mission again;
        /// the to-do flag on disk is left unchanged.
        /// </summary>
        public void Fail()
        {
            NormalInformationHandler.Singleton.ShowBasicInformation("Mission failed", 4);
            Reset();
            state = cState.inactive;
        }

        /// <summary>
        /// A mission shows on the map only while its GameObject is itself active and it hasn't
        /// started; running and finished missions are hidden.
        /// </summary>
        public bool VisibleInMap
        {
            get
            {
                if (gameObject.activeSelf == false)
                    return false;
                if (state == cState.inactive)
                    return true;
                return false;
            }
        }
        void HandleDebug()
        {
        }
        void Update()
        {
            HandleDebug();
            counterInsideTrigger -= Time.deltaTime;
            if (counterInsideTrigger > 0 && CrossPlatformInputManager.GetButton("StartMissionButton"))
            {
                InitialiseMissionWhenItsPossible(false);



            }

            switch (state)
            {
                case cState.inactive:


                    break;





                // This state lasts a single frame: the cues play, then Reset gives the subclass a
                // clean state for each attempt.
                case cState.initialising:
                    if (startingSoundOn)
                    {
                        MissionHandler.Singleton.PlayMissionStartedSound();
                    }
                    if (startingTextOn)
                    {
                        if (NormalInformationHandler.Singleton)
                        {
                            NormalInformationHandler.Singleton.ShowBasicInformation("Mission starting", 2);
                        }
                    }
                    Reset();

                    state = cState.working;

                    break;

                case cState.working:

                    DoWorkingThings();
                    break;
                case cState.finishing:
                    
                    // The end text and sound play two seconds after Finish, and a second
                    // two-second pause for paying follows; at 60 fps each pause is about 120
                    // frames.
                    if (counterFinishingAndPaying <= 0)
                    {
                        if (NormalInformationHandler.Singleton)
                        {
                            if (endingTextOn)
                            {
                                NormalInformationHandler.Singleton.ShowBasicInformation("Well done", 4);
                            }
                        }
                        if (endingSoundOn)
                        {
                            MissionHandler.Singleton.PlayMissionCompletedSound();

                        }

                        counterFinishingAndPaying = 2;
                        state = cState.paying;

                    }
                    counterFinishingAndPaying -= Time.deltaTime;
                    break;
                case cState.paying:
                    if (counterFinishingAndPaying <= 0)
                    {
                        if (NormalInformationHandler.Singleton)
                        {
                            // The money sound and message need the information handler and a
                            // positive payment, but the money is added either way.
                            if (missionPayment > 0)
                            {
                                MissionHandler.Singleton.PlayGetMoneySound();


                                NormalInformationHandler.Singleton.ShowBasicInformation("You win " + missionPayment + "$", 4);

                            }
                        }
                        SavegamesHandler.Singleton.parameters.playerMoney += missionPayment;


                        // Both stores are marked and saved before the linked mission is started,
                        // so the completion is kept even if that start is refused.
                        MissionDiskSaver.Singleton.listOfMissionsToBeDone[index] = 0;
                        MissionDiskSaver.Singleton.SaveConfig();

                        SavegamesHandler.Singleton.SaveConfig();
                        if (linkedMission)
                        {
                            // force skips the MissionHandler busy check; this mission is still in
                            // the paying state here and becomes done only below.
                            linkedMission.InitialiseMissionWhenItsPossible(true);
                        }

                        state = cState.done;
                    }
                    counterFinishingAndPaying -= Time.deltaTime;
                    break;
                case cState.done:

                    break;
                default:
                    break;
            }
            // SpecialInformation is fetched in Start from the same GameObject and must be present;
            // it is enabled only while the mission waits to be started.
            SpecialInformation.enabled = state == cState.inactive;
        }

        protected virtual void DoWorkingThings()
        {

        }

    }
}
