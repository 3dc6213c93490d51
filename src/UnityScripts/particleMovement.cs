/*
 * When spawned, pushes the particle along its up axis and spins it, with force and spin ranges
 * that depend on its tag; for some tags it also schedules the particle's destruction.
 */
using UnityEngine;
public class particleMovement : MonoBehaviour
{
    public Rigidbody2D RB;
    private Random rand;

    new void Start()
    {
        int despawnTime = 0;
        if(this.tag == "asteroidParticle")
        {
            RB.AddForce(this.transform.up * Random.Range(20f,40f));
            RB.AddTorque(Random.Range(-200f,200f));
        }
        if(this.tag == "shipParticle")
        {
            RB.AddForce(this.transform.up * Random.Range(30f,60f));
            RB.AddTorque(Random.Range(-50f,50f));
            // The cast drops the fraction to give whole seconds, so 3.7 becomes 3.
            despawnTime = (int)Random.Range(1f,5f);
        }
        if(this.tag == "weaponParticle")
        {
            RB.AddForce(this.transform.up * Random.Range(10f,50f));
            // Any value in this range becomes 1 after the cast, so weapon particles last one
            // second.
            despawnTime = (int)Random.Range(1f,1.5f);
        }
        if(this.tag == "particleDust")
        {
            RB.AddForce(this.transform.up * Random.Range(10f,50f));
            RB.AddTorque(Random.Range(-300f,300f));
            despawnTime = (int)Random.Range(2f,5f);
        }
        if(this.tag == "particleDustLarge")
        {
            RB.AddForce(this.transform.up * Random.Range(10f,50f));
            RB.AddTorque(Random.Range(-300f,300f));
            despawnTime = (int)Random.Range(2f,3f);
        }
        if(this.tag == "Ore")
        {
            RB.AddForce(this.transform.up * Random.Range(5f,20f));
            RB.AddTorque(Random.Range(-3f,3f));
        }
        // asteroidParticle and Ore keep despawnTime at 0, so this script never destroys them; a
        // tag not listed above gets no force and no timer.
        if(despawnTime>0)
        {
            Destroy(this.gameObject, despawnTime);
        }
    }
}
