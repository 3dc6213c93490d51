// A stand-in for Unity's engine: a 2D body moved each frame by its velocity and spin, slowed by drag.
// Mass and inertia are 1; there is no gravity and no collision solving (the host reports contacts).
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public float drag;
        private Vector2 force;
        private float torque;

        public void AddForce(Vector2 force)
        {
            this.force += force;
        }

        public void AddTorque(float torque)
        {
            this.torque += torque;
        }

        internal void Step(float dt)
        {
            velocity = (velocity + force * dt) * (1f / (1f + dt * drag));
            angularVelocity += torque * dt * 57.29578f;
            force = new Vector2();
            torque = 0f;
            transform.position += (Vector3)(velocity * dt);
            transform.rotation = Quaternion.Euler(0f, 0f, angularVelocity * dt) * transform.rotation;
        }
    }
}
