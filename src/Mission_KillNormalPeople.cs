/*
 * Runs a mission that finishes when the savegame's killedPeople counter has grown by peopleTarget
 * since working began. The goal is fixed on the first working frame, and the remaining count is
 * shown each frame until it reaches zero.
 */
using UnityEngine;




namespace MelsaVex.VRSystem
{
    public class Mission_KillNormalPeople : GenericMission
    {
        
        public int peopleTarget = 1;
        enum cOwnState {saveactualKilledPeople,killingPeople,finishing}
        cOwnState ownState = cOwnState.saveactualKilledPeople;
        
        float totalPeopleTarget;
        
        protected override void LoadGenericSpecifics()
        {
            
        }
        public override void Reset()
        {
            ownState = cOwnState.saveactualKilledPeople;
        }
        protected override void DoWorkingThings()
        {
            switch(ownState)
            {
                case cOwnState.saveactualKilledPeople:
                    // For example, 12 already counted and a peopleTarget of 3 give a goal of 15;
                    // at 13 the text shows 2 left.
                    totalPeopleTarget = SavegamesHandler.Singleton.parameters.killedPeople + peopleTarget;
                    ownState = cOwnState.killingPeople;
                    break;
                case cOwnState.killingPeople:
                    float missingPeople = totalPeopleTarget - SavegamesHandler.Singleton.parameters.killedPeople;
                    if (missingPeople <= 0) missingPeople=0;
                    
                    if (missingPeople > 0)
                    {
                        GuiHandler.Singleton.ShowTextTypeA(missingPeople+" pedestrian left!", 1);
                    }
                    else
                    {
                        ownState = cOwnState.finishing;
                    }
                   
                    break;
                case cOwnState.finishing:
                    ownState = cOwnState.killingPeople;
                    Finish();
                    break;
            }
        }
    }
}
