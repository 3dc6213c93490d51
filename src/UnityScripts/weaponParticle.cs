/*
 * Drives the projectile's visual effects: the clone name picks an angle spread and repeat rates,
 * then InvokeRepeating keeps spawning energyDust and energyTrail copies around the projectile's
 * heading. smallMissile also fires a single burst of dust at launch.
 */
using UnityEngine;
public class weaponParticle : MonoBehaviour
{
    public GameObject energyDust;
    public GameObject energyTrail;
    private int dustTime;
    private int trailTime;
    private Random rand;
    private int tempRotation;
    private float spread;

    new void Start()
    {
        float tempDustTime = 0.1f;
        float tempTrailTime = 0.2f;
        if(this.gameObject.name == "singleBlast(Clone)")
        {
            InvokeRepeating("dustSpawn", 0.2f, 0.2f);
            InvokeRepeating("trailSpawn",0.05f,0.05f);
            spread = 20;
        }
        if(this.gameObject.name == "dualBlast(Clone)")
        {
            InvokeRepeating("dustSpawn", 0.1f, 0.1f);
            InvokeRepeating("trailSpawn",0.01f,0.01f);
            spread = 40;
        }
        if(this.gameObject.name == "smallMissile(Clone)")
        {
            // spread must be set before initialSpread runs, because it uses spread for both the
            // count and the angle range: 15 gives 15 dust copies within ±7.5 degrees.
            spread = 15;
            initialSpread();
            InvokeRepeating("dustSpawn", 0.05f, 0.05f);
            InvokeRepeating("trailSpawn",0.1f,0.1f);
        }
        tempRotation = (int)this.transform.rotation.z;
        dustTime = (int)tempDustTime;
        trailTime = (int)tempTrailTime;
    }
    public void initialSpread()
    {
        int tempParticleCount = (int)spread;
        Quaternion tempDir = this.transform.rotation;
        while(tempParticleCount >0)
        {
            // Adding 360 is one full turn and does not change the angle; tempDir is reset below,
            // so the offsets do not add up from copy to copy.
            tempDir = tempDir * Quaternion.Euler(0,0,360 + Random.Range(-spread*0.5f,spread*0.5f));
            Instantiate(energyDust, this.transform.position, tempDir);
            tempDir = this.transform.rotation;
            tempParticleCount--;
        }
    }
    public void dustSpawn()
    {
        Quaternion tempDir = this.transform.rotation;
        // Dust scatters within ±0.65 × spread, for example ±13 degrees when spread is 20.
        tempDir = tempDir * Quaternion.Euler(0,0,360 + Random.Range(-spread*0.65f,spread*0.65f));
        Instantiate(energyDust, this.transform.position, tempDir);
    }
    public void trailSpawn()
    {
        Quaternion tempDir = this.transform.rotation;
        // The trail stays tighter, within ±0.25 × spread, for example ±5 degrees when spread is
        // 20.
        tempDir = tempDir * Quaternion.Euler(0,0,360 + Random.Range(-spread*0.25f,spread*0.25f));
        Instantiate(energyTrail, this.transform.position, tempDir);
    }
}
