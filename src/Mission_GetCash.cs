/*
 * Runs a mission that is completed by raising the savegame's playerMoney by cashTarget above the
 * amount held when working began. A tip about earning cash appears after 30 seconds and then every
 * 40 seconds; on other frames the remaining amount is shown.
 */
using UnityEngine;




namespace MelsaVex.VRSystem
{
    public class Mission_GetCash : GenericMission
    {
        
        public int cashTarget = 2500;

        enum cOwnState{saveActualCash,takingMoreCash,finishing}
        cOwnState ownState = cOwnState.saveActualCash;
        float actualCash;
        float totalCashTarget;
        float counterBeforeShowAMessageAboutVideos = 0;
        protected override void LoadGenericSpecifics()
        {
            
        }
        public override void Reset()
        {
            // Reset is reached from Start, so the savegame handler is made available here before
            // its money is read; both values are taken again in saveActualCash.
            SavegamesHandler.LoadIfNotExists();
            actualCash = SavegamesHandler.Singleton.parameters.playerMoney;
            totalCashTarget = actualCash + cashTarget;
            counterBeforeShowAMessageAboutVideos = 0;
            ownState = cOwnState.saveActualCash;
        }
        protected override void DoWorkingThings()
        {
            switch(ownState)
            {
                case cOwnState.saveActualCash:
                    actualCash = SavegamesHandler.Singleton.parameters.playerMoney;
                    totalCashTarget = actualCash+cashTarget;
                    counterBeforeShowAMessageAboutVideos = 30;
                    ownState = cOwnState.takingMoreCash;
                    break;
                case cOwnState.takingMoreCash:
                    if (counterBeforeShowAMessageAboutVideos <= 0)
                    {
                        GuiHandler.Singleton.ShowTextTypeA("YOU ALSO CAN GO TO\nOPTIONS AND SEE A VIDEO\nTO GET MORE CASH", 4);
                        counterBeforeShowAMessageAboutVideos = 40;
                    }
                    counterBeforeShowAMessageAboutVideos -= Time.deltaTime;
                    // For example, 1000 at the start with a cashTarget of 2500 gives a goal of
                    // 3500, and at 2800 the text reads "700$ left!". Spending money increases the
                    // amount left, because only the current total is compared.
                    float missingMoney = totalCashTarget - SavegamesHandler.Singleton.parameters.playerMoney;
                    if (missingMoney <= 0) missingMoney=0;

                    if (missingMoney > 0)
                    {
                        GuiHandler.Singleton.ShowTextTypeA(missingMoney+"$ left!", 1);
                    }
                    else
                    {
                        ownState = cOwnState.finishing;
                    }

                   
                    break;
                case cOwnState.finishing:
                    // Finish moves the base state to finishing, so this case runs only once.
                    ownState = cOwnState.takingMoreCash;
                    Finish();
                    break;
            }
        }
    }
}
