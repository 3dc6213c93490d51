/*
 * Breaks asteroids and asteroid pieces into smaller prefabs when a projectile or ship part hits
 * them, and throws extra debris when the hitter is a ship part. The object's own name decides how
 * many pieces to spawn, from which objectParticles slot, and with how much angle spread.
 * destruction spawns the pieces and ends with a dust burst from DustSpawn. Both helpers read the
 * fields particleCount, spread, tempArray and direction, so callers must set these before each
 * call. The hitting object is destroyed at the end.
 */
using UnityEngine;
public class particleDestroy : MonoBehaviour
{
    /// <summary>
    /// The slots used here are 0, 1, 4 and 7; slot 0 is also the dust prefab.
    /// </summary>
    public GameObject[] objectParticles = new GameObject[10];
    public GameObject[] shipParticles = new GameObject[10];
    private GameObject[] tempArray;
    private Random rand;
    private Transform direction;
    private int spawn;
    private int spread;
    private int particleCount;

    void OnTriggerEnter2D(Collider2D temp)
    {
        direction = temp.transform;
        tempArray = objectParticles;
        if(temp.gameObject.name == "foundryRing1")
        {
            // Destroy waits until the end of the frame, so the checks below still run for this
            // object.
            Destroy(this.gameObject);
            
        } 
        if(temp.gameObject.tag == "Projectile" || temp.gameObject.tag == "shipPart")
        {
            if(this.name == "smallAsteroid(Clone)")
            {
                // With integers, Random.Range leaves out the max, so this gives 2 to 7, and
                // destruction's loop spawns one more piece than that.
                particleCount = Random.Range(2,8);
                spread = 0;
                destruction(1);
                Destroy(this.gameObject);
            }
            else if(this.name == "mediumAsteroid(Clone)")
            {
                particleCount = Random.Range(2,8);
                spread = 7;
                destruction(1);

                particleCount = Random.Range(1,6);
                spread = 0;
                destruction(0);
                Destroy(this.gameObject);
            }
            else if(this.name == "largeAsteroid(Clone)")
            {
                particleCount = Random.Range(2,8);
                spread = 16;
                destruction(1);

                particleCount = Random.Range(1,6);
                spread = 12;
                destruction(4);

                particleCount = Random.Range(1,3);
                spread = 0;
                destruction(0);
                Destroy(this.gameObject);
            }
            //indivisual particle destruction handling for each possible particle
            if(this.tag == "asteroidParticle")
            {
                if(this.name == "asteroidPieceSmall1(Clone)"||this.name == "asteroidPieceSmall2(Clone)"||this.name == "asteroidPieceSmall3(Clone)")
                {
                    // The smallest pieces only burst into 16 dust particles and spawn no further
                    // pieces.
                    DustSpawn(15);
                    Destroy(this.gameObject);
                }
                if(this.name == "asteroidPiece1(Clone)"||this.name == "asteroidPiece2(Clone)"||this.name == "asteroidPiece3(Clone)")
                {
                    spread = 2;
                    particleCount = Random.Range(0,3);
                    destruction(1);
                    Destroy(this.gameObject);
                }
                if(this.name == "asteroidPieceLarge1(Clone)"||this.name == "asteroidPieceLarge2(Clone)"||this.name == "asteroidPieceLarge3(Clone)")
                {
                    spread = 2;
                    particleCount = Random.Range(0,3);
                    destruction(1);
                    particleCount = Random.Range(0,2);
                    destruction(4);
                    Destroy(this.gameObject);
                }
            }
            if(temp.gameObject.tag == "shipPart")
            {
                // A ship-part hit switches to shipParticles. The first destruction call counts
                // particleCount down to -1, so the calls for slots 4 and 7 add only their dust
                // bursts.
                tempArray = shipParticles;
                particleCount = Random.Range(50,150);
                spread = 0;
                destruction(1);
                destruction(4);
                destruction(7);
                // Counts from 200 down to 0, which adds 201 particles from slot 0.
                for(int i = 200; i>= 0; i--)
                {
                    Instantiate(tempArray[0], this.transform.position, Quaternion.Euler(0,0,Random.Range(0f,360f)));
                }
            }
            Destroy(temp.gameObject);
        }
        
    }
    public void destruction(int arrayLocation)
    {
        int tempSpawn;
        //creates the basic object particles
        //spread creates a spread for particle spawn based on direction
        if(spread == 0)
        {
            // Runs particleCount + 1 times and leaves particleCount at -1; for example, 3 spawns 4
            // pieces.
            while(particleCount >= 0)
            {
                particleCount --;
                tempSpawn = Random.Range(arrayLocation,arrayLocation+2);
                Instantiate(tempArray[arrayLocation], this.transform.position, Quaternion.Euler(0,0,Random.Range(0f,360f)));
            }
        }
        else
        {
            while(particleCount >= 0)
            {
                particleCount --;
                tempSpawn = Random.Range(arrayLocation,arrayLocation+2);
                // The heading is the hitter's rotation.z component times 180, plus a random
                // integer offset between -spread and spread, with spread itself left out.
                Instantiate(tempArray[arrayLocation], this.transform.position,Quaternion.Euler(0,0,(direction.rotation.z*180) + Random.Range(-spread,spread)));
            }
        }
        DustSpawn(50);
    }
    /// <summary>
    /// Spawns dustCount + 1 copies of tempArray[0]. dustCount goes down by one before each use, so
    /// the random angle range narrows with each copy; a call with 50 starts at ±49.
    /// </summary>
    public void DustSpawn(int dustCount)
    {
        int tempSeed;
        while(dustCount >= 0)
        {
            dustCount--;
            tempSeed = Random.Range(1,2);
            if(tempSeed == 1)
            {
                Instantiate(tempArray[0], this.transform.position,Quaternion.Euler(0,0,(direction.rotation.z*180)+Random.Range(-dustCount,dustCount)));
            }
            if(tempSeed == 2)
            {
                Instantiate(tempArray[0], this.transform.position,Quaternion.Euler(0,0,(direction.rotation.z*180)-Random.Range(-dustCount,dustCount)));
            }
        }
    }
}
