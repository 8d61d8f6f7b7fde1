/*
 * Runs a mission to reach a contact object within 120 seconds. At load the object gets a
 * ContactTrigger that points back to this mission, and the object stays hidden until the first
 * working frame. From then on, either ContactTriggerReached or coming within 6 units moves the
 * mission to finishing. Finishing calls Finish at once, because Reset sets its delay to 0. When
 * the countdown runs out, a message says the contact has gone and the mission fails.
 */
using UnityEngine;




namespace MelsaVex.VRSystem
{
    public class Mission_MetSomeone : GenericMission
    {
        public GameObject contactOrMoneyObject;

        enum cOwnState {enablingObjects,finding,finishing}
        cOwnState ownState = cOwnState.enablingObjects;

        float counterBeforeRealFinish = 0;
        float counterFinding=120;

        protected override void LoadGenericSpecifics()
        {
            contactOrMoneyObject.gameObject.SetActive(false);
            // AddComponent runs only from Start, so the object keeps a single trigger across
            // retries.
            contactOrMoneyObject.AddComponent<ContactTrigger>().mission = this;
        }

        public override void ContactTriggerReached()
        {
            // Calls that arrive outside the finding phase are ignored, so touching the contact
            // while it is hidden or after it has been found does nothing.
            if (ownState == cOwnState.finding)
                ownState = cOwnState.finishing;
        }
        public override void Reset()
        {
            counterBeforeRealFinish = 0;
            counterFinding=120;
            
            contactOrMoneyObject.gameObject.SetActive(false);
            ownState = cOwnState.enablingObjects;
        }
        protected override void DoWorkingThings()
        {
            switch(ownState)
            {
                case cOwnState.enablingObjects:
                    contactOrMoneyObject.gameObject.SetActive(true);
                    
                    ownState = cOwnState.finding;
                    break;
                case cOwnState.finding:
                    if (counterFinding <= 0)
                    {
                         GuiHandler.Singleton.ShowTextTypeB("THE CONTACT HAS GONE!", 2);
                         Fail();
                     
                    }
                    else
                    {
                        
                        GuiHandler.Singleton.ShowTextTypeA("YOU HAVE " + (int)counterFinding + " SECONDS LEFT!", 1);
                        // This is the full 3D distance, unlike the horizontal checks in the
                        // driving missions.
                        float distanceToTarget = Vector3.Distance(contactOrMoneyObject.transform.position, TotalHandler.Singleton.MainActor.transform.position); 
                        if(distanceToTarget<6)
                        {
                            ownState = cOwnState.finishing;
                        }
                    }
                    counterFinding -= Time.deltaTime;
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
