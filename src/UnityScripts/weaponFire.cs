/*
 * Fires a clone of the projectile prefab along the weapon's up direction while the Fire1 axis
 * reads exactly 1, at most once per cooldown.
 */
using UnityEngine;
public class weaponFire : MonoBehaviour
{
    public GameObject PlayerObject;
    public GameObject projectile;
    private float fireTime;
    private float projectileSpeed = 10;
    // Update is called once per frame
    void Update()
    {
        fireTime -= Time.deltaTime;
        if(Input.GetAxis("Fire1") == 1 && PlayerObject != null && fireTime <= 0)
        {
            // The cooldown is the inverse of the fire rate, so a rate of 4 gives 0.25 seconds
            // between shots.
            fireTime = 1f / player.totalFireRate;
            GameObject shot = Instantiate(projectile, this.transform.position, this.transform.rotation);
            Rigidbody2D shotRB = shot.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D;
            shotRB.velocity = this.transform.up * projectileSpeed;
        }
    }
}
