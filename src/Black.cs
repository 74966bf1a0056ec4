/*
 * Scrolls one colour strip left at 3 units per second while Menager's timer czas is below its
 * target losuj. Once the timer reaches the target, it parks the strip and raises losuje and
 * sprawdz, which Menager needs before it accepts a bet or settles a spin.
 */
using UnityEngine;
public class Black : MonoBehaviour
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
        pos = transform.position;
      czas=0f;
      losuje=true;
      sprawdz=false;
    }
    
    void Update()
    {
        
        czas += Time.deltaTime;
        if (men.czas < men.losuj)
        {
            pos.x -= 3 * Time.deltaTime;
            losuje=false;
            sprawdz=false;
           
        }
        else{
            men.odl=false;
            pos.x -= 0; // zostaje na miejscu
            losuje=true;
            sprawdz=true;
        }
        
        transform.position = pos;
       
    }

   private void OnTriggerEnter2D(Collider2D col) {
       if(col.gameObject.tag=="Back" && men.czas<men.losuj)
       {
        
        pos.x += 10.9f ;
        transform.position = pos;
       }
       if(col.gameObject.tag=="linia")
       {
        // The strip under the linia marker is the spin result, and 2 matches a bet from
        // blackButton.
        men.obecne = 2;
       }
    }
}
