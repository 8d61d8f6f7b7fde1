/*
 * Runs a mission that spawns a set of enemies and a protected crowd, and finishes once every enemy
 * is inactive or dead. Starting positions are recorded at load in lists parallel to enemyList and
 * crowdList. Reset hides all of these characters, and the first working frame reactivates each one
 * at its recorded position and gives the enemies killer behaviour. On each later frame, any dead
 * crowd member fails the mission; otherwise the number of live, active enemies is shown until none
 * remain.
 */
using System.Collections.Generic;
using UnityEngine;




namespace MelsaVex.VRSystem
{
    public class Mission_KillSomeone : GenericMission
    {
        enum cOwnState {putEnemies,lookForEnabledEnemies,finishing}
        cOwnState ownState = cOwnState.putEnemies;
        public List<HumanType> enemyList= new List<HumanType>();
        public List<HumanType> crowdList = new List<HumanType>();

        public string informationTextForOneEnemy = "1 ENEMY STILL ALIVE!";
        public string informationTextForMultipleEnemy = " ENEMIES STILL ALIVE!";

        /// <summary>
        /// Position a belongs to enemyList[a], and the same holds for the crowd, so the HumanType
        /// lists must keep their size and order after load.
        /// </summary>
        List<Vector3> enemyListBasePosition = new List<Vector3>();
        List<Vector3> crowdListBasePosition = new List<Vector3>();
         float counterBeforeRealFinish = 4;
         bool loadIndicators = true;

        protected override void LoadGenericSpecifics()
        {
            for(int a=0;a<enemyList.Count;a++)
            {
                enemyListBasePosition.Add(enemyList[a].transform.position);
                
            }
            for (int a = 0; a < crowdList.Count; a++)
            {
                crowdListBasePosition.Add(crowdList[a].transform.position);
                
            }
           
        }
        public override void Reset()
        {
            counterBeforeRealFinish = 4;
            for (int a = 0; a < enemyList.Count; a++)
            {
               
                enemyList[a].gameObject.SetActive(false);
                
                
            }
            for (int a = 0; a < crowdList.Count; a++)
            {

                crowdList[a].gameObject.SetActive(false);


            }
            ownState = cOwnState.putEnemies;
        }
        protected override void DoWorkingThings()
        {
            switch(ownState)
            {
                case cOwnState.putEnemies:
                    for (int a = 0; a < enemyList.Count; a++)
                    {

                        enemyList[a].gameObject.SetActive(true);
                        // Restore receives the position recorded at load, so each attempt starts
                        // from the same layout.
                        enemyList[a].Restore(enemyListBasePosition[a]);
                        enemyList[a].SetKillerBehaviour();

                    }
                    for (int a = 0; a < crowdList.Count; a++)
                    {

                        crowdList[a].gameObject.SetActive(true);
                        crowdList[a].Restore(crowdListBasePosition[a]);
                        


                    }
                    ownState = cOwnState.lookForEnabledEnemies;
                    break;
                case cOwnState.lookForEnabledEnemies:
                    int activeEnemies = 0;
                    for (int a = 0; a < crowdList.Count; a++)
                    {
                        if (crowdList[a].Alive == false)
                        {
                            Fail();
                        }
                    }
                    for (int a = 0; a < enemyList.Count; a++)
                    {

                       
                        // Killer behaviour is applied again on every frame, not only at spawn.
                        enemyList[a].SetKillerBehaviour();
                        // An enemy counts only while it is both active and alive, so one
                        // deactivated elsewhere counts as gone.
                        if (enemyList[a].gameObject.activeSelf == true)
                            if(enemyList[a].Alive)
                            activeEnemies++;

                    }
                    // For example, three live enemies show "3 ENEMIES STILL ALIVE!", one shows the
                    // single-enemy text, and zero starts the four-second finishing delay.
                    if (activeEnemies == 0)
                    {
                        ownState = cOwnState.finishing;
                    }
                    else
                    if (activeEnemies > 1)
                    {

                        GuiHandler.Singleton.ShowTextTypeB("" + activeEnemies + informationTextForMultipleEnemy, 1);
                    }
                    else
                    {
                        GuiHandler.Singleton.ShowTextTypeB(informationTextForOneEnemy, 1);
                    }
                   
                    break;
                case cOwnState.finishing:
                    if (counterBeforeRealFinish <= 0)
                    {
                        // After the four-second delay set by Reset, the enemies are hidden; crowd
                        // members stay active.
                        for (int a = 0; a < enemyList.Count; a++)
                        {

                            enemyList[a].gameObject.SetActive(false);


                        }
                        Finish();
                    }
                    counterBeforeRealFinish -= Time.deltaTime;
                    break;
            }
        }
    }
}
