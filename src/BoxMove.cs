/*
 * Runs the same scrolling logic as the red and black strips, for the green strip: it moves while
 * Menager's timer runs, parks and raises losuje and sprawdz when the timer stops, and reports 3
 * through obecne.
 */
using UnityEngine;
public class BoxMove : MonoBehaviour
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
        
        // Jumping 10.9 units right on touching Back wraps the strip so it scrolls endlessly, but
        // only while the spin is still running.
        pos.x += 10.9f ;
        transform.position = pos;
       }
        if(col.gameObject.tag=="linia")
       {
        men.obecne = 3;
       }
    }
}
