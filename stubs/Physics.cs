// Stand-in for Unity's physics (UnityEngine), as much as the coin toss calls: impulses, spin,
// gravity, resting on the table (height 0) and the trigger messages of the face that lies down.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode
    {
        Impulse = 1
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;
        /// <summary>Radians a second.</summary>
        public Vector3 angularVelocity;
        Collider touching;

        /// <summary>An impulse on a body of mass 1.</summary>
        public void AddForce(float x, float y, float z, ForceMode mode) => velocity = velocity + new Vector3(x, y, z);

        public void AddTorque(Vector3 torque) => angularVelocity = angularVelocity + torque;

        internal static void Step(float deltaTime)
        {
            foreach (var body in Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null).ToList())
                body.Move(deltaTime);
        }

        void Move(float deltaTime)
        {
            if (useGravity) velocity.y -= 9.81f * deltaTime;
            transform.position = transform.position + velocity * deltaTime;
            transform.eulerAngles = transform.eulerAngles + angularVelocity * (float)(deltaTime * 180 / Math.PI);
            if (transform.position.y <= 0)
            {
                transform.position.y = 0;
                velocity = angularVelocity = new Vector3();
            }
            var face = transform.position.y <= 0 ? LyingFace() : null;
            if (face == touching)
            {
                if (face != null) Tell("OnTriggerStay", face);
                return;
            }
            if (touching != null) Tell("OnTriggerExit", touching);
            touching = face;
            if (face != null) Tell("OnTriggerEnter", face);
        }

        /// <summary>The first child collider while the cosine of the turned angle is positive, else the second.</summary>
        Collider LyingFace()
        {
            var faces = transform.children.Select(c => c.gameObject.GetComponent<Collider>()).Where(c => c != null).ToList();
            return faces[Math.Cos(transform.eulerAngles.x * Math.PI / 180) > 0 ? 0 : 1];
        }

        static void Tell(string message, Collider face)
        {
            foreach (var trigger in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Collider>()?.isTrigger == true).ToList())
                trigger.SendMessage(message, face, SendMessageOptions.DontRequireReceiver);
        }
    }
}
