/*
 * Runs a roulette-like round. A bet button works only when all three strips are parked and the
 * previous round is settled; it picks a random spin length losuj of 3 to 6 seconds and starts the
 * timer czas. The strips scroll until czas reaches losuj, the one touching the linia marker writes
 * its number into obecne, and each then sets sprawdz. Update then pays or forfeits the pool
 * tylePuli and reopens betting, while the other methods move money into the pool and switch UI
 * panels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menager : MonoBehaviour
{
    public Text money; // ile mamy pieniedzy
    public Text pula; // ile mamy puli
    public float losuj, czas; // z czasem puli tzn czy dalej mozemy kontynujowac postawienie nadal
    GameObject cubeG, cubeR, cubeB; //Cuby do odwolania sie palenia 
    BoxMove bm; //Ten co ma wlaczyc zielony
    Red r; // Czerwony
    Black b; //Czarny
    public bool odl;  // Czy czas od czasu ustalonego po 10  s mozemy zakrece jak wlaczy 
    public int tyleMam, tylePuli, postawione, obecne, runda; // postwione i obecne do porownania Abry wylosowac tez jest git
    bool rusz, tak; //Jezeli wszystkie odsuniete i ze nowe runda

    public GameObject rules, pour, records, pourOut,yes,no,money11,moneym; 
    public Text money1;
    void Start()
    {
        tyleMam=100; rusz=true; runda=0;
        money.text= "Money: " + tyleMam.ToString() + "$";
        pula.text = tylePuli.ToString() + "$";
        cubeG = GameObject.FindGameObjectWithTag("Green");
        bm = cubeG.GetComponent<BoxMove>();
        cubeR = GameObject.FindGameObjectWithTag("Red");
        r = cubeR.GetComponent<Red>();
        cubeB = GameObject.FindGameObjectWithTag("Black");
        b = cubeB.GetComponent<Black>();
        tak=true;
    }
    void Update()
    {
        if(odl)
        {
           czas+=Time.deltaTime;   
        }
        // Settles once per round: tak is cleared after paying and set again only by a bet button,
        // and runda != 0 blocks settling before the first bet or after Reset.
        if(bm.sprawdz && b.sprawdz && r.sprawdz && runda!=0 && tak)
        {
           if(postawione==obecne)
           {
            // The stake already left tyleMam when it went into the pool, so a 10$ green win adds
            // 140$, a net gain of 130$.
            if(postawione==1)tyleMam+=tylePuli*2;
            else if(postawione==2)tyleMam+=tylePuli*2;
            else if(postawione==3)tyleMam+=tylePuli*14;
            tylePuli=0;
            // -10 never equals an obecne value of 1 to 3, so an old bet cannot match a later
            // result.
            postawione=-10;   
           }
           else{
            tylePuli=0;
            postawione=-10;
           }
           tak=false;
           // Re-enabling rusz lets a bet button start the next spin.
           rusz=true;
        }
        money.text= "Money: " + tyleMam.ToString() + "$";
        pula.text = tylePuli.ToString() + "$";
    }

    public void redButton()  // czerwony
    {
        // A spin starts only when every strip reports losuje, meaning it is parked, and the last
        // round has been settled.
        if(bm.losuje && r.losuje && b.losuje && rusz)
        {
            losuj = Random.Range(3f, 6f);
            czas=0;
            odl=true; postawione=1; runda++;
            // Clearing sprawdz on all strips makes Update wait for them to stop again before it
            // settles this bet.
            bm.sprawdz=false; b.sprawdz=false; r.sprawdz=false; rusz=false;tak=true;
        }
    }
    public void blackButton()
    {
        if(bm.losuje && r.losuje && b.losuje && rusz)
        {
            losuj = Random.Range(3f, 6f);
            czas=0;
            odl=true; postawione=2;  runda++;
            bm.sprawdz=false; b.sprawdz=false; r.sprawdz=false; rusz=false;tak=true;
        }
    }
    public void greenButton()
    {
         if(bm.losuje && r.losuje && b.losuje && rusz)
        {
            losuj = Random.Range(3f, 6f);
            czas=0;
            odl=true; postawione=3;   runda++;
            money.text= "Money: " + tyleMam.ToString() + "$";
            bm.sprawdz=false; b.sprawdz=false; r.sprawdz=false; rusz=false;tak=true;
        }
    }
    public void plus10()
    {
        // A chip moves from money into the pool only if the balance covers it; for example, with
        // 50$ left, plus100 does nothing.
        if(tyleMam-10>=0)
        { 
            tylePuli+=10; tyleMam-=10;
        }
    }
    public void plus100()
    {
        if(tyleMam-100>=0)
        { 
            tylePuli+=100; tyleMam-=100;
        }
    }
    public void plus1000()
    {
        if(tyleMam-1000>=0)
        { 
            tylePuli+=1000; tyleMam-=1000;
        }
    }
    public void full()
    {
        tylePuli+=tyleMam;
        tyleMam-=tyleMam;
    }
    
   public void Reset()
   {
        runda = 0; tyleMam=100;
        tylePuli=0; obecne=0;
        // czas 10 is past any losuj of at most 6 picked by a bet button, so the strips stay parked
        // and clear odl themselves.
        postawione=0; czas=10;
        odl=true; bm.sprawdz=false; b.sprawdz=false; r.sprawdz=false; rusz=true;tak=true;
        moneym.SetActive(true); money11.SetActive(false);
	    pourOut.SetActive(true);
        money11.SetActive(false);
        rules.SetActive(false);
        pour.SetActive(true);
        records.SetActive(false);
	    yes.SetActive(false);
	    no.SetActive(false);
	    pourOut.SetActive(true);
   }
   
   public void Exit()
   {
        Application.Quit();
   } 
	
   public void Rules()
   {
        money11.SetActive(false);
        rules.SetActive(true);
        pour.SetActive(false);
        records.SetActive(false);
	    yes.SetActive(false);
	    no.SetActive(false);
	    pourOut.SetActive(false);
	
   }  
	
	 public void Pour()
   {
        money11.SetActive(false);
        rules.SetActive(false);
        pour.SetActive(true);
        records.SetActive(false);
	    yes.SetActive(false);
	    no.SetActive(false);
	    pourOut.SetActive(true);
   } 
	
 	 public void Records()
   {
        money11.SetActive(false);
        records.SetActive(true);
        pour.SetActive(false);
        rules.SetActive(false);
	    yes.SetActive(false);
	    no.SetActive(false);
	    pourOut.SetActive(false);
   } 

	 public void PourOut()
   {
        yes.SetActive(true);
	    no.SetActive(true);
   } 
	
	 public void Yes()
   {
        // Shows the balance tyleMam as winnings and hides the money and cash-out controls.
        money1.text= "You won: " + tyleMam.ToString() + "$";
	    money11.SetActive(true);
	    yes.SetActive(false);
	    no.SetActive(false);
	    pourOut.SetActive(false);
	    moneym.SetActive(false);  
   }
   public void No()
   {
	    yes.SetActive(false);
	    no.SetActive(false);
   }
}
