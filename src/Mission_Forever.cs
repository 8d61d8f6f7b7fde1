/*
 * Hides the start button, turns off the start and end texts and sounds, pays nothing, and calls
 * Finish on its first working frame, so running it only marks it done and starts any linked
 * mission.
 */
using UnityEngine;



namespace MelsaVex.VRSystem
{
    public class Mission_Forever : GenericMission
    {
        
        protected override void LoadGenericSpecifics()
        {
            startingTextOn = false;
            startingSoundOn = false;
            endingTextOn = false;
            endingSoundOn = false;
            missionPayment = 0;
            canBeStarted = false;
        }
        


        protected override void DoWorkingThings()
        {
            Finish();
        }
    }
}
