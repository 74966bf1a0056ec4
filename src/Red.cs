/*
 * Drives the red strip. While Menager's czas is below losuj, it moves left 3 units per second and
 * clears losuje and sprawdz; once czas reaches losuj, it stands still and sets both.
 */
using UnityEngine;


public class Red : MonoBehaviour
{
    Vector3 pos;

    public float czas;

    Menager men; 
    GameObject manage;
    public bool losuje, sprawdz;

    void Start()
    {
      manage= GameObject.FindGameObjectWithTag("menager");
       men=manage.GetComponent<Menager>(); 

        pos = transform.position; //pozycja obiektu
      czas=0f;
      losuje=true;
    }
    
    void Update()
    {
        czas += Time.deltaTime;//licze czas
        if (men.czas < men.losuj) 
        {
            pos.x -= 3 * Time.deltaTime;
            losuje=false;
            sprawdz=false;
           
        }
        else{
            // Clearing odl stops Menager's timer, so czas stays past losuj and the strip stays
            // parked until a bet button sets czas back to 0.
            men.odl=false;
            losuje=true;
            sprawdz=true;
            
        }
        
        transform.position = pos;// zmieniam X
       
    }

   private void OnTriggerEnter2D(Collider2D col)
   {
       if(col.gameObject.tag=="Back" && men.czas<men.losuj)
       {
        pos.x += 10.9f ;
        transform.position = pos;// tu z kolei przenosz wreszcie na miejsce reset

       }
       if(col.gameObject.tag=="linia")
       {
        men.obecne = 1;
       }
    }
}
